// Lua binding for UnityEngine.Rect (ToLua-style wrap).
using System;
using LuaInterface;

public class UnityEngine_RectWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.Rect), typeof(System.ValueType));
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}
}
