// Lua binding for DG.Tweening.Sequence (ToLua-style wrap).
using System;
using LuaInterface;

public class DG_Tweening_SequenceWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(DG.Tweening.Sequence), typeof(Tween));
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}
}
