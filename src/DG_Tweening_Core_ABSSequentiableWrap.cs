// Lua binding for DG.Tweening.Core.ABSSequentiable (ToLua-style wrap).
using System;
using LuaInterface;

public class DG_Tweening_Core_ABSSequentiableWrap
{
	/// <summary>
	/// Registers the tween base type with object as its Lua base and only __tostring, so no members
	/// of its own are callable from Lua.
	/// </summary>
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(DG.Tweening.Core.ABSSequentiable), typeof(object));
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}
}
