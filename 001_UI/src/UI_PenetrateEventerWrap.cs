// Lua binding for UI.PenetrateEventer (ToLua-style wrap).
using System;
using LuaInterface;
using UnityEngine.EventSystems;

public class UI_PenetrateEventerWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UI.PenetrateEventer), typeof(UnityEngine.MonoBehaviour));
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("OnDrag", OnDrag);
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

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnDrag(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UI.PenetrateEventer obj = (UI.PenetrateEventer)ToLua.CheckObject(L, 1, typeof(UI.PenetrateEventer));
			PointerEventData arg0 = (PointerEventData)ToLua.CheckObject(L, 2, typeof(PointerEventData));
			obj.OnDrag(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
