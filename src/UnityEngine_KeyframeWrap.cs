// Lua binding for UnityEngine.Keyframe (ToLua-style wrap).
using System;
using LuaInterface;

public class UnityEngine_KeyframeWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.Keyframe), typeof(System.ValueType));
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}
}
