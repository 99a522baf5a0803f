// Lua binding for DG.Tweening.TweenParams (ToLua-style wrap).
using System;
using LuaInterface;

public class DG_Tweening_TweenParamsWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(DG.Tweening.TweenParams), typeof(object));
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}
}
