// Lua binding for DG.Tweening.EaseFactory (ToLua-style wrap).
using System;
using LuaInterface;

public class DG_Tweening_EaseFactoryWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(DG.Tweening.EaseFactory), typeof(object));
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}
}
