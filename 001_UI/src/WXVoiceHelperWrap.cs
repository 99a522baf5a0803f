// Lua binding for WXVoiceHelper (ToLua-style wrap).
using System;
using LuaInterface;

public class WXVoiceHelperWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(WXVoiceHelper), typeof(Singleton<WXVoiceHelper>));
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
			WXVoiceHelper o = WXVoiceHelper.GetInstance();
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
