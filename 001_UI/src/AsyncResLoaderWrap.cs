// Lua binding for AsyncResLoader (ToLua-style wrap).
using System;
using LuaInterface;

public class AsyncResLoaderWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(AsyncResLoader), typeof(object));
		L.RegFunction("AsyncLoadCommTexFromLua", AsyncLoadCommTexFromLua);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AsyncLoadCommTexFromLua(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			string[] arg0 = ToLua.CheckStringArray(L, 1);
			LuaFunction arg1 = ToLua.CheckLuaFunction(L, 2);
			AsyncResLoader.AsyncLoadCommTexFromLua(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
