// Lua binding for UICamera.MouseOrTouch (ToLua-style wrap).
using System;
using LuaInterface;

public class UICamera_MouseOrTouchWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UICamera.MouseOrTouch), typeof(object));
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}
}
