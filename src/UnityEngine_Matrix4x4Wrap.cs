// Lua binding for UnityEngine.Matrix4x4 (ToLua-style wrap).
using System;
using LuaInterface;

public class UnityEngine_Matrix4x4Wrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.Matrix4x4), typeof(System.ValueType));
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}
}
