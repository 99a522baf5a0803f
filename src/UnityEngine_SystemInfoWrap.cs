// Lua binding for UnityEngine.SystemInfo (ToLua-style wrap).
using System;
using LuaInterface;

public class UnityEngine_SystemInfoWrap
{
	public static void Register(LuaState L)
	{
		L.BeginStaticLibs("SystemInfo");
		L.EndStaticLibs();
	}
}
