// Lua binding for CSceneFxManager (ToLua-style wrap).
using System;
using LuaInterface;

/// <summary>
/// Binds CSceneFxManager for Lua. CreateSceneFx returns a SceneFx object to the script, and
/// DestroySceneFx takes one back.
/// </summary>
public class CSceneFxManagerWrap
{
	public static void Register(LuaState L)
	{
		// As in AoiWrap, the class table records Singleton<CSceneFxManager> as its base type, and
		// both New and GetInstance are offered.
		L.BeginClass(typeof(CSceneFxManager), typeof(Singleton<CSceneFxManager>));
		L.RegFunction("New", _CreateCSceneFxManager);
		L.RegFunction("GetInstance", GetInstance);
		L.RegFunction("CreateSceneFx", CreateSceneFx);
		L.RegFunction("DestroySceneFx", DestroySceneFx);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateCSceneFxManager(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				CSceneFxManager obj = new CSceneFxManager();
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: CSceneFxManager.New");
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
			CSceneFxManager o = CSceneFxManager.GetInstance();
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CreateSceneFx(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			CSceneFxManager obj = (CSceneFxManager)ToLua.CheckObject(L, 1, typeof(CSceneFxManager));
			// The SceneFx that CreateSceneFx returns is pushed as the call's one result.
			SceneFx o = obj.CreateSceneFx();
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DestroySceneFx(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			CSceneFxManager obj = (CSceneFxManager)ToLua.CheckObject(L, 1, typeof(CSceneFxManager));
			// Slot 2 must hold a SceneFx, so a value from CreateSceneFx can be passed straight
			// back. Any other type raises a Lua error before DestroySceneFx runs.
			SceneFx arg0 = (SceneFx)ToLua.CheckObject(L, 2, typeof(SceneFx));
			obj.DestroySceneFx(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
