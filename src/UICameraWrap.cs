// Lua binding for UICamera (ToLua-style wrap).
using System;
using LuaInterface;

public class UICameraWrap
{
	/// <summary>
	/// Registers UICamera on the MonoBehaviour base with the two metamethods plus the static Notify
	/// function.
	/// </summary>
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UICamera), typeof(UnityEngine.MonoBehaviour));
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.RegFunction("Notify", Notify);
		L.EndClass();
	}

	/// <summary>
	/// Notify is static, so Lua calls it with a dot and exactly three arguments: a type-checked
	/// GameObject, a string, and any value converted by ToVarObject. Nothing is pushed back, hence
	/// the return of 0.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Notify(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.CheckObject(L, 1, typeof(UnityEngine.GameObject));
			string arg1 = ToLua.CheckString(L, 2);
			object arg2 = ToLua.ToVarObject(L, 3);
			UICamera.Notify(arg0, arg1, arg2);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Works like the other bindings' equality: UnityEngine.Object's == decides, and the boolean is
	/// pushed as the sole result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int op_Equality(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UnityEngine.Object arg0 = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)ToLua.ToObject(L, 2);
			bool o = arg0 == arg1;
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
