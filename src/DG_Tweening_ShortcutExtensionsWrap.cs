// Lua binding for DG.Tweening.ShortcutExtensions (ToLua-style wrap).
using System;
using LuaInterface;

public class DG_Tweening_ShortcutExtensionsWrap
{
	public static void Register(LuaState L)
	{
		L.BeginStaticLibs("ShortcutExtensions");
		L.EndStaticLibs();
	}
}
