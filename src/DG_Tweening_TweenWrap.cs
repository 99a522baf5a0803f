// Lua binding for DG.Tweening.Tween (ToLua-style wrap).
using System;
using LuaInterface;

public class DG_Tweening_TweenWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(DG.Tweening.Tween), typeof(DG.Tweening.Core.ABSSequentiable));
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}
}
