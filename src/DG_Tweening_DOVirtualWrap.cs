// Lua binding for DG.Tweening.DOVirtual (ToLua-style wrap).
using System;
using LuaInterface;

public class DG_Tweening_DOVirtualWrap
{
	public static void Register(LuaState L)
	{
		L.BeginStaticLibs("DOVirtual");
		L.EndStaticLibs();
	}
}
