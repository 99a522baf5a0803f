// Lua binding for UIHelper (ToLua-style wrap).
using System;
using LuaInterface;

public class UIHelperWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UIHelper), typeof(object));
		L.RegVar("log", get_log, null);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_log(IntPtr L)
	{
		try
		{
			ToLua.Push(L, UIHelper.log);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
