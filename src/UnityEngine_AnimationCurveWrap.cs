// Lua binding for UnityEngine.AnimationCurve (ToLua-style wrap).
using System;
using LuaInterface;

public class UnityEngine_AnimationCurveWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.AnimationCurve), typeof(object));
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}
}
