// Lua binding for UISpriteData (ToLua-style wrap).
using System;
using LuaInterface;

public class UISpriteDataWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UISpriteData), typeof(object));
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}
}
