// Lua binding for ByteReader (ToLua-style wrap).
using System;
using LuaInterface;

public class ByteReaderWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(ByteReader), typeof(object));
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}
}
