// Lua binding for UnityEngine.Input (ToLua-style wrap).
using System;
using LuaInterface;

public class UnityEngine_InputWrap
{
	public static void Register(LuaState L)
	{
		L.BeginStaticLibs("Input");
		L.EndStaticLibs();
	}
}
