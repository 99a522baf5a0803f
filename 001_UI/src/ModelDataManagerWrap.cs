// Lua binding for ModelDataManager (ToLua-style wrap).
using System;
using LuaInterface;

public class ModelDataManagerWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(ModelDataManager), typeof(Singleton<ModelDataManager>));
		L.RegFunction("Init", Init);
		L.RegFunction("ReadModelDataSkinQuality", ReadModelDataSkinQuality);
		L.RegFunction("GetInstance", GetInstance);
		L.RegFunction("CreateModelData", CreateModelData);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Init(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			ModelDataManager obj = (ModelDataManager)ToLua.CheckObject(L, 1, typeof(ModelDataManager));
			obj.Init();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ReadModelDataSkinQuality(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			ModelDataManager obj = (ModelDataManager)ToLua.CheckObject(L, 1, typeof(ModelDataManager));
			obj.ReadModelDataSkinQuality();
			return 0;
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
			ModelDataManager o = ModelDataManager.GetInstance();
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CreateModelData(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 5)
			{
				ModelDataManager obj = (ModelDataManager)ToLua.CheckObject(L, 1, typeof(ModelDataManager));
				int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
				EntityType arg1 = (EntityType)(int)LuaDLL.luaL_checknumber(L, 3);
				LuaInterface.LuaFunction arg2 = ToLua.CheckLuaFunction(L, 4);
				VisualPropertyInfo arg3 = (VisualPropertyInfo)ToLua.CheckObject(L, 5, typeof(VisualPropertyInfo));
				ModelData o = obj.CreateModelData(arg0, arg1, arg2, arg3);
				ToLua.PushObject(L, o);
				return 1;
			}
			else if (count == 6)
			{
				ModelDataManager obj = (ModelDataManager)ToLua.CheckObject(L, 1, typeof(ModelDataManager));
				int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
				EntityType arg1 = (EntityType)(int)LuaDLL.luaL_checknumber(L, 3);
				LuaInterface.LuaFunction arg2 = ToLua.CheckLuaFunction(L, 4);
				VisualPropertyInfo arg3 = (VisualPropertyInfo)ToLua.CheckObject(L, 5, typeof(VisualPropertyInfo));
				bool arg4 = LuaDLL.luaL_checkboolean(L, 6);
				ModelData o = obj.CreateModelData(arg0, arg1, arg2, arg3, arg4);
				ToLua.PushObject(L, o);
				return 1;
			}
			else if (count == 7)
			{
				ModelDataManager obj = (ModelDataManager)ToLua.CheckObject(L, 1, typeof(ModelDataManager));
				int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
				EntityType arg1 = (EntityType)(int)LuaDLL.luaL_checknumber(L, 3);
				LuaInterface.LuaFunction arg2 = ToLua.CheckLuaFunction(L, 4);
				VisualPropertyInfo arg3 = (VisualPropertyInfo)ToLua.CheckObject(L, 5, typeof(VisualPropertyInfo));
				bool arg4 = LuaDLL.luaL_checkboolean(L, 6);
				LuaInterface.LuaFunction arg5 = ToLua.CheckLuaFunction(L, 7);
				ModelData o = obj.CreateModelData(arg0, arg1, arg2, arg3, arg4, arg5);
				ToLua.PushObject(L, o);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: ModelDataManager.CreateModelData");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
