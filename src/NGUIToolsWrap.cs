// Lua binding for NGUITools (ToLua-style wrap).
using System;
using LuaInterface;

public class NGUIToolsWrap
{
	public static void Register(LuaState L)
	{
		L.BeginStaticLibs("NGUITools");
		L.EndStaticLibs();
	}
}
