// Lua binding for UI.BasePostUIMaterial (ToLua-style wrap).
using System;
using LuaInterface;
using UnityEngine;
using UnityEngine.UI;
using UI;

public class UI_BasePostUIMaterialWrap
{
	public static void Register(LuaState L)
	{
		// The base here is BasePostMaterial rather than MonoBehaviour, which chains this class
		// onto the BasePostMaterial class table.
		L.BeginClass(typeof(UI.BasePostUIMaterial), typeof(UI.BasePostMaterial));
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("SetMaterialEnable", SetMaterialEnable);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}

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
	/// Lua calls this as obj:SetMaterialEnable(flag), so the instance is in slot 1 and the flag in
	/// slot 2; it returns zero results.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetMaterialEnable(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			// CheckObject validates that slot 1 is a BasePostUIMaterial before the cast is
			// applied.
			UI.BasePostUIMaterial obj = (UI.BasePostUIMaterial)ToLua.CheckObject(L, 1, typeof(UI.BasePostUIMaterial));
			// luaL_checkboolean raises a Lua error when slot 2 is not a boolean.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.SetMaterialEnable(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
