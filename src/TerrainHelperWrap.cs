// Lua binding for TerrainHelper (ToLua-style wrap).
using System;
using LuaInterface;
using UnityEngine;
using System.IO;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// Each static method receives the Lua state pointer and reads arguments from stack slots; for
/// instance members slot 1 is the TerrainHelper receiver. It calls the matching TerrainHelper
/// member, pushes any result and returns how many values it pushed.
/// </summary>
public class TerrainHelperWrap
{
	/// <summary>
	/// The strings here are the names Lua scripts call. Renaming a string breaks scripts, while
	/// renaming a C# method only needs the matching delegate changed.
	/// </summary>
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(TerrainHelper), typeof(UnityEngine.MonoBehaviour));
		// Maps Lua's == on two wrapped objects to op_Equality below instead of Lua's default
		// userdata comparison.
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("GetInstance", GetInstance);
		L.RegFunction("GetLoadSceneBeginTime", GetLoadSceneBeginTime);
		L.RegFunction("IsLoadingScene", IsLoadingScene);
		L.RegFunction("SetIs2DMap", SetIs2DMap);
		L.RegFunction("OnUpdate", OnUpdate);
		L.RegFunction("RegisterUnLoadResCompleteCallBack", RegisterUnLoadResCompleteCallBack);
		L.RegFunction("UnLoadResourceInPool", UnLoadResourceInPool);
		L.RegFunction("LoadLoadingScene", LoadLoadingScene);
		L.RegFunction("ChangeScene", ChangeScene);
		L.RegFunction("ChangeSceneObstacle", ChangeSceneObstacle);
		L.RegFunction("OnLoadSceneUnityComplete", OnLoadSceneUnityComplete);
		L.RegFunction("LoadUIScene", LoadUIScene);
		L.RegFunction("LoadTerrainTile", LoadTerrainTile);
		L.RegFunction("UnloadTerrainTile", UnloadTerrainTile);
		L.RegFunction("UnloadPreScene", UnloadPreScene);
		L.RegFunction("LoadComponentAsync", LoadComponentAsync);
		L.RegFunction("CreateBackgroundObj", CreateBackgroundObj);
		L.RegFunction("SetBackgroundAlpha", SetBackgroundAlpha);
		L.RegFunction("SetBackgroundSpeed", SetBackgroundSpeed);
		L.RegFunction("SetBackgroundImage", SetBackgroundImage);
		L.RegFunction("RemoveBackgroundObj", RemoveBackgroundObj);
		L.RegFunction("ObjShowForSeconds", ObjShowForSeconds);
		L.RegFunction("CreateMinimapGround", CreateMinimapGround);
		L.RegFunction("SetTileSize", SetTileSize);
		L.RegFunction("AddSceneResInfo", AddSceneResInfo);
		L.RegFunction("SetSceneResPriority", SetSceneResPriority);
		L.RegFunction("DownloadSceneResEx", DownloadSceneResEx);
		L.RegFunction("GetResLocalLevel", GetResLocalLevel);
		L.RegFunction("SetResLevel", SetResLevel);
		L.RegFunction("AddPriorResInfo", AddPriorResInfo);
		L.RegFunction("DownloadSceneRes", DownloadSceneRes);
		L.RegFunction("loadingEnd", loadingEnd);
		L.RegFunction("GetChangingScenetimeDelayFlag", GetChangingScenetimeDelayFlag);
		L.RegFunction("GetSceneFileBundle", GetSceneFileBundle);
		L.RegFunction("GetSceneFilePrefabBundle", GetSceneFilePrefabBundle);
		L.RegFunction("GetSceneDataFileBundle", GetSceneDataFileBundle);
		L.RegFunction("GetLightMapFileBundle", GetLightMapFileBundle);
		L.RegFunction("GetSceneModelAssetFileBundle", GetSceneModelAssetFileBundle);
		L.RegFunction("GetSceneModelAssetList", GetSceneModelAssetList);
		L.RegFunction("GetSceneEffectFileBundle", GetSceneEffectFileBundle);
		L.RegFunction("GetSceneGearFileBundle", GetSceneGearFileBundle);
		L.RegFunction("SetNeedCacheConfigFileSceneList", SetNeedCacheConfigFileSceneList);
		L.RegFunction("GetNowPosHeight", GetNowPosHeight);
		// RegVar pairs a getter with a setter. Instance gets a null setter, so Lua can read it but
		// not assign it.
		L.RegVar("NotifyProgressStage", get_NotifyProgressStage, set_NotifyProgressStage);
		L.RegVar("NotifyTipsStage", get_NotifyTipsStage, set_NotifyTipsStage);
		L.RegVar("current_load_tips", get_current_load_tips, set_current_load_tips);
		L.RegVar("Instance", get_Instance, null);
		L.RegVar("SceneRoot", get_SceneRoot, set_SceneRoot);
		L.RegVar("SceneRootTransform", get_SceneRootTransform, set_SceneRootTransform);
		L.RegVar("SceneEffectRoot", get_SceneEffectRoot, set_SceneEffectRoot);
		L.RegVar("SceneEffectRootTransform", get_SceneEffectRootTransform, set_SceneEffectRootTransform);
		L.RegVar("checkType", get_checkType, set_checkType);
		// Lua's tostring on a TerrainHelper goes through ToLua's shared formatter.
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}

	/// <summary>
	/// The attribute marks this static method as a native callback target, which ahead-of-time
	/// compiled platforms such as IL2CPP require for Lua to call it.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int op_Equality(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UnityEngine.Object arg0 = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)ToLua.ToObject(L, 2);
			// Uses UnityEngine.Object's overloaded ==, so a destroyed object compares equal to
			// null rather than using plain reference identity.
			bool o = arg0 == arg1;
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			// Every binding converts a managed exception into a Lua error here, so the exception
			// does not unwind through Lua's native frames.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetInstance(IntPtr L)
	{
		try
		{
			// Called as a static function with no receiver, so the expected count is zero rather
			// than one.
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
	static int GetLoadSceneBeginTime(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			// CheckObject raises a Lua error if slot 1 is not a TerrainHelper, which is what
			// happens when a script uses '.' instead of ':' and drops the receiver.
			TerrainHelper obj = (TerrainHelper)ToLua.CheckObject(L, 1, typeof(TerrainHelper));
			float o = obj.GetLoadSceneBeginTime();
			LuaDLL.lua_pushnumber(L, o);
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
			// The bool comes back to Lua as a boolean, not as 0 or 1.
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
			// The count includes the receiver: two slots means self plus the flag. A missing or
			// extra argument fails before TerrainHelper is touched.
			ToLua.CheckArgsCount(L, 2);
			TerrainHelper obj = (TerrainHelper)ToLua.CheckObject(L, 1, typeof(TerrainHelper));
			// luaL_checkboolean raises a Lua error for a non-boolean, so nil or a number does not
			// become false.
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
	static int OnUpdate(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			TerrainHelper obj = (TerrainHelper)ToLua.CheckObject(L, 1, typeof(TerrainHelper));
			obj.OnUpdate();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RegisterUnLoadResCompleteCallBack(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			TerrainHelper obj = (TerrainHelper)ToLua.CheckObject(L, 1, typeof(TerrainHelper));
			// The wrapped LuaFunction reference is handed to TerrainHelper, which can call back
			// into Lua later.
			LuaFunction arg0 = ToLua.CheckLuaFunction(L, 2);
			obj.RegisterUnLoadResCompleteCallBack(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UnLoadResourceInPool(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			TerrainHelper obj = (TerrainHelper)ToLua.CheckObject(L, 1, typeof(TerrainHelper));
			obj.UnLoadResourceInPool();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LoadLoadingScene(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			TerrainHelper obj = (TerrainHelper)ToLua.CheckObject(L, 1, typeof(TerrainHelper));
			obj.LoadLoadingScene();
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
			// ChangeScene has two overloads chosen only by the stack size, which includes the
			// receiver. Six slots select the form with a bool and one callback; eight slots select
			// the form with four callbacks.
			int count = LuaDLL.lua_gettop(L);

			if (count == 6)
			{
				TerrainHelper obj = (TerrainHelper)ToLua.CheckObject(L, 1, typeof(TerrainHelper));
				string arg0 = ToLua.CheckString(L, 2);
				string arg1 = ToLua.CheckString(L, 3);
				// ToVector3 reads slot 4 without the Check prefix the other arguments use.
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
				// Any other count, such as seven, reaches this branch and raises an error naming
				// the method.
				return LuaDLL.luaL_throw(L, "invalid arguments to method: TerrainHelper.ChangeScene");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ChangeSceneObstacle(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			TerrainHelper obj = (TerrainHelper)ToLua.CheckObject(L, 1, typeof(TerrainHelper));
			string arg0 = ToLua.CheckString(L, 2);
			obj.ChangeSceneObstacle(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnLoadSceneUnityComplete(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			TerrainHelper obj = (TerrainHelper)ToLua.CheckObject(L, 1, typeof(TerrainHelper));
			obj.OnLoadSceneUnityComplete();
			return 0;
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
			// luaL_checknumber returns a double, and the cast truncates toward zero, for example
			// 3.7 becomes 3 and -1.5 becomes -1.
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
			// Three slots: receiver plus the two integer values read from slots 2 and 3.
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
	static int UnloadPreScene(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			TerrainHelper obj = (TerrainHelper)ToLua.CheckObject(L, 1, typeof(TerrainHelper));
			obj.UnloadPreScene();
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
			// Only the receiver is expected; any extra argument makes the count check fail.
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
			// The overload is chosen by count: two slots call the name-only form, and three slots
			// add the bool from slot 3.
			int count = LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				TerrainHelper obj = (TerrainHelper)ToLua.CheckObject(L, 1, typeof(TerrainHelper));
				string arg0 = ToLua.CheckString(L, 2);
				// The created GameObject is pushed back so the script can later pass it to
				// SetBackgroundImage or RemoveBackgroundObj.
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
	static int SetBackgroundAlpha(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			TerrainHelper obj = (TerrainHelper)ToLua.CheckObject(L, 1, typeof(TerrainHelper));
			string arg0 = ToLua.CheckString(L, 2);
			// The Lua double is narrowed to float, so very precise values lose digits.
			float arg1 = (float)LuaDLL.luaL_checknumber(L, 3);
			obj.SetBackgroundAlpha(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetBackgroundSpeed(IntPtr L)
	{
		try
		{
			// Four slots: receiver, a name and two numbers, each narrowed from double to float.
			ToLua.CheckArgsCount(L, 4);
			TerrainHelper obj = (TerrainHelper)ToLua.CheckObject(L, 1, typeof(TerrainHelper));
			string arg0 = ToLua.CheckString(L, 2);
			float arg1 = (float)LuaDLL.luaL_checknumber(L, 3);
			float arg2 = (float)LuaDLL.luaL_checknumber(L, 4);
			obj.SetBackgroundSpeed(arg0, arg1, arg2);
			return 0;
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
			// CheckObject requires a GameObject in slot 2. Passing the name string used by
			// SetBackgroundAlpha raises an error here.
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
	static int RemoveBackgroundObj(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			TerrainHelper obj = (TerrainHelper)ToLua.CheckObject(L, 1, typeof(TerrainHelper));
			GameObject arg0 = (GameObject)ToLua.CheckObject(L, 2, typeof(GameObject));
			obj.RemoveBackgroundObj(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ObjShowForSeconds(IntPtr L)
	{
		try
		{
			// Three slots: receiver, a GameObject and a float duration narrowed from the Lua
			// number.
			ToLua.CheckArgsCount(L, 3);
			TerrainHelper obj = (TerrainHelper)ToLua.CheckObject(L, 1, typeof(TerrainHelper));
			GameObject arg0 = (GameObject)ToLua.CheckObject(L, 2, typeof(GameObject));
			float arg1 = (float)LuaDLL.luaL_checknumber(L, 3);
			obj.ObjShowForSeconds(arg0, arg1);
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
			// Six slots: receiver, two floats, two strings and a callback, in that fixed order.
			// Swapping the strings with the numbers fails the type checks.
			ToLua.CheckArgsCount(L, 6);
			TerrainHelper obj = (TerrainHelper)ToLua.CheckObject(L, 1, typeof(TerrainHelper));
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			float arg1 = (float)LuaDLL.luaL_checknumber(L, 3);
			string arg2 = ToLua.CheckString(L, 4);
			string arg3 = ToLua.CheckString(L, 5);
			LuaFunction arg4 = ToLua.CheckLuaFunction(L, 6);
			// The GameObject returned by CreateMinimapGround is pushed to Lua.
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
	static int SetTileSize(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			TerrainHelper obj = (TerrainHelper)ToLua.CheckObject(L, 1, typeof(TerrainHelper));
			// A fractional size is truncated by the int cast, for example 64.9 becomes 64.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.SetTileSize(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddSceneResInfo(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			TerrainHelper obj = (TerrainHelper)ToLua.CheckObject(L, 1, typeof(TerrainHelper));
			string arg0 = ToLua.CheckString(L, 2);
			obj.AddSceneResInfo(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetSceneResPriority(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			TerrainHelper obj = (TerrainHelper)ToLua.CheckObject(L, 1, typeof(TerrainHelper));
			string arg0 = ToLua.CheckString(L, 2);
			// The priority value is truncated to int before SetSceneResPriority receives it.
			int arg1 = (int)LuaDLL.luaL_checknumber(L, 3);
			obj.SetSceneResPriority(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DownloadSceneResEx(IntPtr L)
	{
		try
		{
			// The callback comes before the bool here, the reverse of the order the checks in
			// DownloadSceneRes would suggest for an extra flag.
			ToLua.CheckArgsCount(L, 3);
			TerrainHelper obj = (TerrainHelper)ToLua.CheckObject(L, 1, typeof(TerrainHelper));
			LuaFunction arg0 = ToLua.CheckLuaFunction(L, 2);
			bool arg1 = LuaDLL.luaL_checkboolean(L, 3);
			obj.DownloadSceneResEx(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetResLocalLevel(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			TerrainHelper obj = (TerrainHelper)ToLua.CheckObject(L, 1, typeof(TerrainHelper));
			// Pushed with lua_pushinteger, so Lua receives an integer value rather than a float.
			int o = obj.GetResLocalLevel();
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetResLevel(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			TerrainHelper obj = (TerrainHelper)ToLua.CheckObject(L, 1, typeof(TerrainHelper));
			// The level is read as a truncated int, and the callback from slot 3 goes to
			// SetResLevel together with it.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			LuaFunction arg1 = ToLua.CheckLuaFunction(L, 3);
			obj.SetResLevel(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddPriorResInfo(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			TerrainHelper obj = (TerrainHelper)ToLua.CheckObject(L, 1, typeof(TerrainHelper));
			string arg0 = ToLua.CheckString(L, 2);
			obj.AddPriorResInfo(arg0);
			return 0;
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
			// Two slots: receiver and the callback. Compare DownloadSceneResEx, which needs three.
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
	static int GetChangingScenetimeDelayFlag(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			TerrainHelper obj = (TerrainHelper)ToLua.CheckObject(L, 1, typeof(TerrainHelper));
			// The bool result is pushed as a Lua boolean.
			bool o = obj.GetChangingScenetimeDelayFlag();
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetSceneFileBundle(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			TerrainHelper obj = (TerrainHelper)ToLua.CheckObject(L, 1, typeof(TerrainHelper));
			string arg0 = ToLua.CheckString(L, 2);
			// A string result is pushed with lua_pushstring.
			string o = obj.GetSceneFileBundle(arg0);
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetSceneFilePrefabBundle(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			TerrainHelper obj = (TerrainHelper)ToLua.CheckObject(L, 1, typeof(TerrainHelper));
			string arg0 = ToLua.CheckString(L, 2);
			string o = obj.GetSceneFilePrefabBundle(arg0);
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetSceneDataFileBundle(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			TerrainHelper obj = (TerrainHelper)ToLua.CheckObject(L, 1, typeof(TerrainHelper));
			string arg0 = ToLua.CheckString(L, 2);
			string o = obj.GetSceneDataFileBundle(arg0);
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetLightMapFileBundle(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			TerrainHelper obj = (TerrainHelper)ToLua.CheckObject(L, 1, typeof(TerrainHelper));
			string arg0 = ToLua.CheckString(L, 2);
			string o = obj.GetLightMapFileBundle(arg0);
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetSceneModelAssetFileBundle(IntPtr L)
	{
		try
		{
			// Three slots: receiver and two strings, passed to GetSceneModelAssetFileBundle in
			// stack order.
			ToLua.CheckArgsCount(L, 3);
			TerrainHelper obj = (TerrainHelper)ToLua.CheckObject(L, 1, typeof(TerrainHelper));
			string arg0 = ToLua.CheckString(L, 2);
			string arg1 = ToLua.CheckString(L, 3);
			string o = obj.GetSceneModelAssetFileBundle(arg0, arg1);
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetSceneModelAssetList(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			TerrainHelper obj = (TerrainHelper)ToLua.CheckObject(L, 1, typeof(TerrainHelper));
			string arg0 = ToLua.CheckString(L, 2);
			string[] o = obj.GetSceneModelAssetList(arg0);
			// The string[] is pushed through PushObject as one object instead of being converted
			// element by element in this method.
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetSceneEffectFileBundle(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			TerrainHelper obj = (TerrainHelper)ToLua.CheckObject(L, 1, typeof(TerrainHelper));
			string arg0 = ToLua.CheckString(L, 2);
			string[] o = obj.GetSceneEffectFileBundle(arg0);
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetSceneGearFileBundle(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			TerrainHelper obj = (TerrainHelper)ToLua.CheckObject(L, 1, typeof(TerrainHelper));
			string arg0 = ToLua.CheckString(L, 2);
			string[] o = obj.GetSceneGearFileBundle(arg0);
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetNeedCacheConfigFileSceneList(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			TerrainHelper obj = (TerrainHelper)ToLua.CheckObject(L, 1, typeof(TerrainHelper));
			// CheckStringArray converts slot 2 to string[] and raises a Lua error if it cannot.
			string[] arg0 = ToLua.CheckStringArray(L, 2);
			obj.SetNeedCacheConfigFileSceneList(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetNowPosHeight(IntPtr L)
	{
		try
		{
			// Three slots: receiver and two coordinates, each narrowed to float. The float height
			// goes back to Lua as a number.
			ToLua.CheckArgsCount(L, 3);
			TerrainHelper obj = (TerrainHelper)ToLua.CheckObject(L, 1, typeof(TerrainHelper));
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			float arg1 = (float)LuaDLL.luaL_checknumber(L, 3);
			float o = obj.GetNowPosHeight(arg0, arg1);
			LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_NotifyProgressStage(IntPtr L)
	{
		// Field accessors skip CheckArgsCount. o is declared outside the try so the handler can
		// report a nil receiver with the "attempt to index" message.
		object o = null;

		try
		{
			// ToObject does no type check. A nil receiver gives null and a NullReferenceException,
			// and an object of another type fails the cast; both are reported by the catch.
			o = ToLua.ToObject(L, 1);
			TerrainHelper obj = (TerrainHelper)o;
			LuaFunction ret = obj.NotifyProgressStage;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index NotifyProgressStage on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_NotifyProgressStage(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			TerrainHelper obj = (TerrainHelper)o;
			LuaFunction arg0 = ToLua.CheckLuaFunction(L, 2);
			// Assigning replaces any previously stored callback.
			obj.NotifyProgressStage = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index NotifyProgressStage on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_NotifyTipsStage(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			TerrainHelper obj = (TerrainHelper)o;
			// The stored LuaFunction is pushed back as-is.
			LuaFunction ret = obj.NotifyTipsStage;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index NotifyTipsStage on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_NotifyTipsStage(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			TerrainHelper obj = (TerrainHelper)o;
			LuaFunction arg0 = ToLua.CheckLuaFunction(L, 2);
			obj.NotifyTipsStage = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index NotifyTipsStage on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_current_load_tips(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			TerrainHelper obj = (TerrainHelper)o;
			string ret = obj.current_load_tips;
			// The string field is pushed with lua_pushstring.
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index current_load_tips on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_current_load_tips(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			TerrainHelper obj = (TerrainHelper)o;
			// CheckString rejects a non-string value in slot 2 before the field is written.
			string arg0 = ToLua.CheckString(L, 2);
			obj.current_load_tips = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index current_load_tips on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Instance(IntPtr L)
	{
		try
		{
			// Instance is static, so no receiver is read from the stack and no nil-receiver
			// message is used.
			ToLua.PushObject(L, TerrainHelper.Instance);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_SceneRoot(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			TerrainHelper obj = (TerrainHelper)o;
			GameObject ret = obj.SceneRoot;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index SceneRoot on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_SceneRoot(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			TerrainHelper obj = (TerrainHelper)o;
			// The new root must be a GameObject.
			GameObject arg0 = (GameObject)ToLua.CheckObject(L, 2, typeof(GameObject));
			obj.SceneRoot = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index SceneRoot on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_SceneRootTransform(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			TerrainHelper obj = (TerrainHelper)o;
			Transform ret = obj.SceneRootTransform;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index SceneRootTransform on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_SceneRootTransform(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			TerrainHelper obj = (TerrainHelper)o;
			// The setter requires a Transform in slot 2; a GameObject raises a Lua error here.
			Transform arg0 = (Transform)ToLua.CheckObject(L, 2, typeof(Transform));
			obj.SceneRootTransform = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index SceneRootTransform on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_SceneEffectRoot(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			TerrainHelper obj = (TerrainHelper)o;
			GameObject ret = obj.SceneEffectRoot;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index SceneEffectRoot on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_SceneEffectRoot(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			TerrainHelper obj = (TerrainHelper)o;
			GameObject arg0 = (GameObject)ToLua.CheckObject(L, 2, typeof(GameObject));
			// SceneEffectRoot is assigned on its own.
			obj.SceneEffectRoot = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index SceneEffectRoot on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_SceneEffectRootTransform(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			TerrainHelper obj = (TerrainHelper)o;
			Transform ret = obj.SceneEffectRootTransform;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index SceneEffectRootTransform on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_SceneEffectRootTransform(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			TerrainHelper obj = (TerrainHelper)o;
			Transform arg0 = (Transform)ToLua.CheckObject(L, 2, typeof(Transform));
			obj.SceneEffectRootTransform = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index SceneEffectRootTransform on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_checkType(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			TerrainHelper obj = (TerrainHelper)o;
			TerrainHelper.ResCheckType ret = obj.checkType;
			// The enum goes to Lua as its underlying int, so scripts compare against numbers
			// rather than names.
			LuaDLL.lua_pushinteger(L, (int)ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index checkType on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_checkType(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			TerrainHelper obj = (TerrainHelper)o;
			// Any number is accepted and truncated before the cast, for example 2.9 becomes 2,
			// with no check that the result is a defined ResCheckType member.
			TerrainHelper.ResCheckType arg0 = (TerrainHelper.ResCheckType)(int)LuaDLL.luaL_checknumber(L, 2);
			obj.checkType = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index checkType on a nil value");
		}
	}
}
