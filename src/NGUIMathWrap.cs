// Lua binding for NGUIMath (ToLua-style wrap).
using System;
using LuaInterface;

public class NGUIMathWrap
{
	public static void Register(LuaState L)
	{
		L.BeginStaticLibs("NGUIMath");
		L.EndStaticLibs();
	}
}
