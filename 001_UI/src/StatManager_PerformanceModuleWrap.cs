// Lua binding for StatManager.PerformanceModule (ToLua-style wrap).
using System;
using LuaInterface;

public class StatManager_PerformanceModuleWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(StatManager.PerformanceModule), typeof(object));
		L.RegVar("Instance", get_Instance, null);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Instance(IntPtr L)
	{
		try
		{
			ToLua.PushObject(L, StatManager.PerformanceModule.Instance);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
