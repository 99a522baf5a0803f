// Lua binding for UnityEngine.UI.Dropdown.OptionDataList (ToLua-style wrap).
using System;
using LuaInterface;

public class UnityEngine_UI_Dropdown_OptionDataListWrap
{
	public static void Register(LuaState L)
	{
		// Registers only tostring. The type derives from plain object rather than
		// UnityEngine.Object, so no Unity equality operator is bound.
		L.BeginClass(typeof(UnityEngine.UI.Dropdown.OptionDataList), typeof(object));
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}
}
