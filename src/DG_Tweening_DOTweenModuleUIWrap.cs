// Lua binding for DG.Tweening.DOTweenModuleUI (ToLua-style wrap).
using System;
using LuaInterface;

public class DG_Tweening_DOTweenModuleUIWrap
{
	public static void Register(LuaState L)
	{
		L.BeginStaticLibs("DOTweenModuleUI");
		L.EndStaticLibs();
	}
}
