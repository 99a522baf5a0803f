// Lua binding for FxStickMode (ToLua-style wrap).
using System;
using LuaInterface;
using UnityEngine;

public class FxStickModeWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(FxStickMode), typeof(object));
		L.RegFunction("Set", Set);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Set(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 4);
			FxStickMode obj = (FxStickMode)ToLua.CheckObject(L, 1, typeof(FxStickMode));
			FxStickMode.TStickMode arg0 = (FxStickMode.TStickMode)(int)LuaDLL.luaL_checknumber(L, 2);
			string arg1 = ToLua.CheckString(L, 3);
			Vector3 arg2 = ToLua.ToVector3(L, 4);
			obj.Set(arg0, arg1, arg2);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
