// Lua binding for Localization (ToLua-style wrap).
using System;
using LuaInterface;

public class LocalizationWrap
{
	public static void Register(LuaState L)
	{
		L.BeginStaticLibs("Localization");
		L.EndStaticLibs();
	}
}
