// Lua binding for LuaDebugTool (ToLua-style wrap).
using System;
using LuaInterface;
using UnityEngine;

/// <summary>
/// LuaDebugTool gets a Lua-side constructor and a string conversion, but no methods or fields are
/// bound here.
/// </summary>
public class LuaDebugToolWrap
{
	public static void Register(LuaState L)
	{
		// Registers LuaDebugTool as a Lua class whose base is object. Each RegFunction call has to
		// sit between BeginClass and EndClass to land in that class table.
		L.BeginClass(typeof(LuaDebugTool), typeof(object));
		L.RegFunction("New", _CreateLuaDebugTool);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateLuaDebugTool(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// Only a bare New() constructs; passing any argument raises a Lua error.
			if (count == 0)
			{
				LuaDebugTool obj = new LuaDebugTool();
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: LuaDebugTool.New");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
