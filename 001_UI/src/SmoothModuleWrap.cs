// Lua binding for SmoothModule (ToLua-style wrap).
using System;
using LuaInterface;

public class SmoothModuleWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(SmoothModule), typeof(Singleton<SmoothModule>));
		L.RegFunction("GetInstance", GetInstance);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetInstance(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			SmoothModule o = SmoothModule.GetInstance();
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
