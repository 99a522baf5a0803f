// Lua binding for BMSymbol (ToLua-style wrap).
using System;
using LuaInterface;

public class BMSymbolWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(BMSymbol), typeof(object));
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}
}
