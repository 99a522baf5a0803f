// Lua binding for UIRect.AnchorPoint (ToLua-style wrap).
using System;
using LuaInterface;

public class UIRect_AnchorPointWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UIRect.AnchorPoint), typeof(object));
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}
}
