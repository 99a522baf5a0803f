// Lua binding for CSceneFxManager (ToLua-style wrap).
using System;
using LuaInterface;

public class CSceneFxManagerWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(CSceneFxManager), typeof(Singleton<CSceneFxManager>));
		L.RegFunction("GetInstance", GetInstance);
		L.RegFunction("CreateSceneFx", CreateSceneFx);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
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
			SceneFx o = obj.CreateSceneFx();
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
