// Lua binding for DG.Tweening.Tweener (ToLua-style wrap).
using System;
using LuaInterface;

public class DG_Tweening_TweenerWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(DG.Tweening.Tweener), typeof(Tween));
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}
}
