// Lua binding for BMFont (ToLua-style wrap).
using System;
using LuaInterface;

public class BMFontWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(BMFont), typeof(object));
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}
}
