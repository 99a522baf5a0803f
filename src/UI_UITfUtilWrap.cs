// Lua binding for UI.UITfUtil (ToLua-style wrap).
using System;
using LuaInterface;
using UnityEngine;
using UI;

/// <summary>
/// Static Lua library named UITfUtil. Its functions take a Transform as the first argument instead
/// of a GameObject, and it registers no destroy functions.
/// </summary>
public class UI_UITfUtilWrap
{
	/// <summary>
	/// These functions are called as UITfUtil.Name(tf, ...). Sharing names with UIObjUtil causes no
	/// clash, because each library is a separate table.
	/// </summary>
	public static void Register(LuaState L)
	{
		L.BeginStaticLibs("UITfUtil");
		L.RegFunction("SetName", SetName);
		L.RegFunction("SetActive", SetActive);
		L.RegFunction("FindObject", FindObject);
		L.RegFunction("SetParent", SetParent);
		L.RegFunction("SetPos", SetPos);
		L.RegFunction("SetPosV3", SetPosV3);
		L.RegFunction("SetLocalPos", SetLocalPos);
		L.RegFunction("SetLocalPosV3", SetLocalPosV3);
		L.RegFunction("SetRotation", SetRotation);
		L.RegFunction("SetScale", SetScale);
		L.EndStaticLibs();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetName(IntPtr L)
	{
		// Count or type failures and errors from UITfUtil all become Lua errors through the catch.
		try
		{
			ToLua.CheckArgsCount(L, 2);
			// The first argument must be a Transform, so passing a GameObject fails here.
			Transform arg0 = (Transform)ToLua.CheckObject(L, 1, typeof(Transform));
			string arg1 = ToLua.CheckString(L, 2);
			UI.UITfUtil.SetName(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetActive(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			Transform arg0 = (Transform)ToLua.CheckObject(L, 1, typeof(Transform));
			// The second argument must pass the boolean check; a number is not accepted in its
			// place.
			bool arg1 = LuaDLL.luaL_checkboolean(L, 2);
			UI.UITfUtil.SetActive(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int FindObject(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			Transform arg0 = (Transform)ToLua.CheckObject(L, 1, typeof(Transform));
			string arg1 = ToLua.CheckString(L, 2);
			// The lookup starts from a Transform, but the result pushed back to Lua is a
			// GameObject.
			GameObject o = UI.UITfUtil.FindObject(arg0, arg1);
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetParent(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			Transform arg0 = (Transform)ToLua.CheckObject(L, 1, typeof(Transform));
			// The parameter types are mixed: the child is a Transform and the new parent is a
			// GameObject. Passing a parent Transform therefore fails this check.
			GameObject arg1 = (GameObject)ToLua.CheckObject(L, 2, typeof(GameObject));
			UI.UITfUtil.SetParent(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetPos(IntPtr L)
	{
		try
		{
			// Exactly three arguments are required; the three-number form is SetPosV3.
			ToLua.CheckArgsCount(L, 3);
			Transform arg0 = (Transform)ToLua.CheckObject(L, 1, typeof(Transform));
			// Each coordinate is narrowed from double to float before the call.
			float arg1 = (float)LuaDLL.luaL_checknumber(L, 2);
			float arg2 = (float)LuaDLL.luaL_checknumber(L, 3);
			UI.UITfUtil.SetPos(arg0, arg1, arg2);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetPosV3(IntPtr L)
	{
		try
		{
			// Four arguments: the Transform and three numbers, passed on in order.
			ToLua.CheckArgsCount(L, 4);
			Transform arg0 = (Transform)ToLua.CheckObject(L, 1, typeof(Transform));
			float arg1 = (float)LuaDLL.luaL_checknumber(L, 2);
			float arg2 = (float)LuaDLL.luaL_checknumber(L, 3);
			float arg3 = (float)LuaDLL.luaL_checknumber(L, 4);
			UI.UITfUtil.SetPosV3(arg0, arg1, arg2, arg3);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetLocalPos(IntPtr L)
	{
		try
		{
			// This is the local two-number form, with the same exact-count rule as SetPos.
			ToLua.CheckArgsCount(L, 3);
			Transform arg0 = (Transform)ToLua.CheckObject(L, 1, typeof(Transform));
			float arg1 = (float)LuaDLL.luaL_checknumber(L, 2);
			float arg2 = (float)LuaDLL.luaL_checknumber(L, 3);
			UI.UITfUtil.SetLocalPos(arg0, arg1, arg2);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetLocalPosV3(IntPtr L)
	{
		try
		{
			// Four arguments, the same as SetPosV3.
			ToLua.CheckArgsCount(L, 4);
			Transform arg0 = (Transform)ToLua.CheckObject(L, 1, typeof(Transform));
			float arg1 = (float)LuaDLL.luaL_checknumber(L, 2);
			float arg2 = (float)LuaDLL.luaL_checknumber(L, 3);
			float arg3 = (float)LuaDLL.luaL_checknumber(L, 4);
			UI.UITfUtil.SetLocalPosV3(arg0, arg1, arg2, arg3);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetRotation(IntPtr L)
	{
		try
		{
			// The three numbers reach UITfUtil.SetRotation unchanged.
			ToLua.CheckArgsCount(L, 4);
			Transform arg0 = (Transform)ToLua.CheckObject(L, 1, typeof(Transform));
			float arg1 = (float)LuaDLL.luaL_checknumber(L, 2);
			float arg2 = (float)LuaDLL.luaL_checknumber(L, 3);
			float arg3 = (float)LuaDLL.luaL_checknumber(L, 4);
			UI.UITfUtil.SetRotation(arg0, arg1, arg2, arg3);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetScale(IntPtr L)
	{
		try
		{
			// Four arguments: the Transform and three scale numbers.
			ToLua.CheckArgsCount(L, 4);
			Transform arg0 = (Transform)ToLua.CheckObject(L, 1, typeof(Transform));
			float arg1 = (float)LuaDLL.luaL_checknumber(L, 2);
			float arg2 = (float)LuaDLL.luaL_checknumber(L, 3);
			float arg3 = (float)LuaDLL.luaL_checknumber(L, 4);
			UI.UITfUtil.SetScale(arg0, arg1, arg2, arg3);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
