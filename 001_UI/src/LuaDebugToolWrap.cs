// Lua binding for LuaDebugTool (ToLua-style wrap).
using LuaInterface;

public class LuaDebugToolWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(LuaDebugTool), typeof(object));
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}
}
