// Lua binding for DG.Tweening.DOTweenModuleUI.Utils (ToLua-style wrap).
using System;
using LuaInterface;

public class DG_Tweening_DOTweenModuleUI_UtilsWrap
{
	public static void Register(LuaState L)
	{
		L.BeginStaticLibs("Utils");
		L.EndStaticLibs();
	}
}
