// Lua binding for ExUIButton (ToLua-style wrap).
using System;
using LuaInterface;
using UnityEngine;

/// <summary>
/// Binds ExUIButton with UIButton as its base, adding __eq, __tostring and the static factory
/// Create.
/// </summary>
public class ExUIButtonWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(ExUIButton), typeof(UIButton));
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("Create", Create);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}

	/// <summary>
	/// Equality for ExUIButton userdata, using UnityEngine.Object's == rather than Lua reference
	/// identity; a value that is not a UnityEngine.Object fails the cast and is raised as a Lua
	/// error.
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

	/// <summary>
	/// Static, so there is no self slot: Lua calls ExUIButton.Create(parent, true), giving a parent
	/// GameObject at index 1 and a boolean at index 2, and gets the new button back.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Create(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			GameObject arg0 = (GameObject)ToLua.CheckObject(L, 1, typeof(GameObject));
			// True here makes ExUIButton.Create add a widget collider, so the button can be
			// clicked without further setup.
			bool arg1 = LuaDLL.luaL_checkboolean(L, 2);
			ExUIButton o = ExUIButton.Create(arg0, arg1);
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
