// Lua binding for NGUIText (ToLua-style wrap).
using System;
using LuaInterface;

public class NGUITextWrap
{
	public static void Register(LuaState L)
	{
		L.BeginStaticLibs("NGUIText");
		L.EndStaticLibs();
	}
}
