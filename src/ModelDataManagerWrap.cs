// Lua binding for ModelDataManager (ToLua-style wrap).
using System;
using LuaInterface;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Exposes ModelDataManager to Lua. Register builds the Lua class table, and each callback checks
/// the stack layout, converts Lua values to the C# parameter types, calls the manager and pushes
/// results back.
/// </summary>
public class ModelDataManagerWrap
{
	public static void Register(LuaState L)
	{
		// Everything registered until EndClass belongs to the ModelDataManager Lua class, declared
		// with Singleton<ModelDataManager> as its base type.
		L.BeginClass(typeof(ModelDataManager), typeof(Singleton<ModelDataManager>));
		L.RegFunction("New", _CreateModelDataManager);
		L.RegFunction("GetModelMap", GetModelMap);
		L.RegFunction("Init", Init);
		L.RegFunction("GetInstance", GetInstance);
		L.RegFunction("Clear", Clear);
		L.RegFunction("OnUpdate", OnUpdate);
		L.RegFunction("OnLateUpdate", OnLateUpdate);
		L.RegFunction("CreateModelData", CreateModelData);
		L.RegFunction("AddDelayCallBackModel", AddDelayCallBackModel);
		L.RegFunction("RemoveModelData", RemoveModelData);
		L.RegFunction("GetModelData", GetModelData);
		L.RegFunction("LinkGameObject2Model", LinkGameObject2Model);
		L.RegFunction("UnLinkGameObject2Model", UnLinkGameObject2Model);
		L.RegFunction("GetModelDataByObject", GetModelDataByObject);
		L.RegFunction("GetModelDataCount", GetModelDataCount);
		L.RegFunction("GetHitEntitysByScreenPos", GetHitEntitysByScreenPos);
		L.RegFunction("SetModelDefaultResPath", SetModelDefaultResPath);
		L.RegFunction("SetModelResPath", SetModelResPath);
		L.RegFunction("GetSceneKeyByObject", GetSceneKeyByObject);
		// Lua's tostring on a manager value uses the library's generic object-to-string
		// conversion.
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}

	/// <summary>
	/// The attribute lets ahead-of-time compiled builds invoke these static callbacks from native
	/// Lua. The returned int is the number of values pushed for the Lua caller.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateModelDataManager(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// Only the no-argument form constructs. Any other count raises a Lua error naming this
			// constructor.
			if (count == 0)
			{
				ModelDataManager obj = new ModelDataManager();
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: ModelDataManager.New");
			}
		}
		catch (Exception e)
		{
			// Converts a C# exception into a Lua error; every callback in this class ends the same
			// way.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetModelMap(IntPtr L)
	{
		try
		{
			// Slot 1 is the manager itself, so mgr:GetModelMap() arrives with a count of 1. The
			// other no-parameter instance calls below follow the same rule.
			ToLua.CheckArgsCount(L, 1);
			ModelDataManager obj = (ModelDataManager)ToLua.CheckObject(L, 1, typeof(ModelDataManager));
			Dictionary<int, ModelData> o = obj.GetModelMap();
			// The dictionary is pushed as a wrapped C# object rather than copied into a Lua table.
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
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
	static int GetInstance(IntPtr L)
	{
		try
		{
			// GetInstance is static, so it takes no self value and exactly zero arguments.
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
	static int Clear(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			ModelDataManager obj = (ModelDataManager)ToLua.CheckObject(L, 1, typeof(ModelDataManager));
			obj.Clear();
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
			ModelDataManager obj = (ModelDataManager)ToLua.CheckObject(L, 1, typeof(ModelDataManager));
			obj.OnUpdate();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnLateUpdate(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			ModelDataManager obj = (ModelDataManager)ToLua.CheckObject(L, 1, typeof(ModelDataManager));
			obj.OnLateUpdate();
			return 0;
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
			// The overload is chosen by argument count including self. A count of 5 selects the
			// four-parameter form, 6 adds a bool, and 7 adds a second callback. For example,
			// mgr:CreateModelData(id, type, fn, info, true) has a count of 6.
			int count = LuaDLL.lua_gettop(L);

			if (count == 5)
			{
				ModelDataManager obj = (ModelDataManager)ToLua.CheckObject(L, 1, typeof(ModelDataManager));
				// The cast truncates the Lua number toward zero, so 12.9 becomes id 12.
				int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
				// The entity type arrives as a plain number and is cast to the enum without a
				// range check.
				EntityType arg1 = (EntityType)(int)LuaDLL.luaL_checknumber(L, 3);
				// Slot 4 must be a Lua function, which is handed to the manager as a LuaFunction
				// object.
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
				// Slot 6 is read with luaL_checkboolean and passed as the extra bool argument.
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
				// In the seven-argument form, slot 7 must also be a Lua function, passed as the
				// final parameter.
				LuaInterface.LuaFunction arg5 = ToLua.CheckLuaFunction(L, 7);
				ModelData o = obj.CreateModelData(arg0, arg1, arg2, arg3, arg4, arg5);
				ToLua.PushObject(L, o);
				return 1;
			}
			else
			{
				// Any count other than 5, 6 or 7, e.g. a call with only an id, raises this Lua
				// error.
				return LuaDLL.luaL_throw(L, "invalid arguments to method: ModelDataManager.CreateModelData");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddDelayCallBackModel(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			ModelDataManager obj = (ModelDataManager)ToLua.CheckObject(L, 1, typeof(ModelDataManager));
			// Slot 2 holds the integer id, truncated like every numeric id in this class.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.AddDelayCallBackModel(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RemoveModelData(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			ModelDataManager obj = (ModelDataManager)ToLua.CheckObject(L, 1, typeof(ModelDataManager));
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			bool o = obj.RemoveModelData(arg0);
			// RemoveModelData's bool result is returned to Lua as a boolean.
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetModelData(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			ModelDataManager obj = (ModelDataManager)ToLua.CheckObject(L, 1, typeof(ModelDataManager));
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			ModelData o = obj.GetModelData(arg0);
			// The ModelData found for the id is pushed as a wrapped object, the single return
			// value.
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LinkGameObject2Model(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			ModelDataManager obj = (ModelDataManager)ToLua.CheckObject(L, 1, typeof(ModelDataManager));
			// Slot 2 must be a GameObject and slot 3 the integer it is linked to, e.g.
			// mgr:LinkGameObject2Model(go, 5).
			GameObject arg0 = (GameObject)ToLua.CheckObject(L, 2, typeof(GameObject));
			int arg1 = (int)LuaDLL.luaL_checknumber(L, 3);
			obj.LinkGameObject2Model(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UnLinkGameObject2Model(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			ModelDataManager obj = (ModelDataManager)ToLua.CheckObject(L, 1, typeof(ModelDataManager));
			// Unlinking needs only the GameObject, not the id.
			GameObject arg0 = (GameObject)ToLua.CheckObject(L, 2, typeof(GameObject));
			obj.UnLinkGameObject2Model(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetModelDataByObject(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			ModelDataManager obj = (ModelDataManager)ToLua.CheckObject(L, 1, typeof(ModelDataManager));
			GameObject arg0 = (GameObject)ToLua.CheckObject(L, 2, typeof(GameObject));
			ModelData o = obj.GetModelDataByObject(arg0);
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetModelDataCount(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			ModelDataManager obj = (ModelDataManager)ToLua.CheckObject(L, 1, typeof(ModelDataManager));
			int o = obj.GetModelDataCount();
			// The count goes back to Lua as an integer.
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetHitEntitysByScreenPos(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			ModelDataManager obj = (ModelDataManager)ToLua.CheckObject(L, 1, typeof(ModelDataManager));
			// The screen position is read with ToVector3, unlike the Check calls used for the
			// other slots.
			Vector3 arg0 = ToLua.ToVector3(L, 2);
			// Slot 3 is checked through CheckObject as a C# int[]. The int[] returned by the
			// manager is pushed back as a wrapped object.
			int[] arg1 = (int[])ToLua.CheckObject(L, 3, typeof(int[]));
			int[] o = obj.GetHitEntitysByScreenPos(arg0, arg1);
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetModelDefaultResPath(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			ModelDataManager obj = (ModelDataManager)ToLua.CheckObject(L, 1, typeof(ModelDataManager));
			// Slot 2 is a number cast to EntityType and slot 3 the path string. SetModelResPath
			// below uses the same layout.
			EntityType arg0 = (EntityType)(int)LuaDLL.luaL_checknumber(L, 2);
			string arg1 = ToLua.CheckString(L, 3);
			obj.SetModelDefaultResPath(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetModelResPath(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			ModelDataManager obj = (ModelDataManager)ToLua.CheckObject(L, 1, typeof(ModelDataManager));
			EntityType arg0 = (EntityType)(int)LuaDLL.luaL_checknumber(L, 2);
			string arg1 = ToLua.CheckString(L, 3);
			obj.SetModelResPath(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetSceneKeyByObject(IntPtr L)
	{
		try
		{
			// Three slots are required, but only self and the GameObject are read; the third Lua
			// argument is counted and never used.
			ToLua.CheckArgsCount(L, 3);
			ModelDataManager obj = (ModelDataManager)ToLua.CheckObject(L, 1, typeof(ModelDataManager));
			GameObject arg0 = (GameObject)ToLua.CheckObject(L, 2, typeof(GameObject));
			int arg1;
			// The scene key comes back through the out parameter. Both the bool result and the key
			// are pushed, so Lua receives two values, e.g. local ok, key =
			// mgr:GetSceneKeyByObject(go, 0).
			bool o = obj.GetSceneKeyByObject(arg0, out arg1);
			LuaDLL.lua_pushboolean(L, o);
			LuaDLL.lua_pushinteger(L, arg1);
			return 2;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
