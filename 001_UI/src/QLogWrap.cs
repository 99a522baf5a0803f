// Lua binding for QLog (ToLua-style wrap).
using LuaInterface;

public class QLogWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(QLog), typeof(object));
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}
}
