// Lua binding for UI.UIObjUtil (ToLua-style wrap).
using System;
using LuaInterface;
using UnityEngine;
using UI;

/// <summary>
/// Static Lua library that exposes the UI.UIObjUtil helpers. Each helper takes a GameObject as its
/// first argument. Every callback checks its Lua arguments, forwards them to UIObjUtil and returns
/// the number of values it left on the Lua stack.
/// </summary>
public class UI_UIObjUtilWrap
{
	/// <summary>
	/// The functions are registered into a table named UIObjUtil and are called with a dot, for
	/// example UIObjUtil.SetActive(go, false). Lua sees the string names given here, so renaming a
	/// C# method does not change what Lua calls.
	/// </summary>
	public static void Register(LuaState L)
	{
		L.BeginStaticLibs("UIObjUtil");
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
		L.RegFunction("Destroy", Destroy);
		L.RegFunction("DestroyComponent", DestroyComponent);
		L.RegFunction("DestroyComponentImmediate", DestroyComponentImmediate);
		L.EndStaticLibs();
	}

	/// <summary>
	/// The attribute lets native Lua call this static method through a function pointer in AOT
	/// builds. Every callback in these files carries it for the same reason.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetName(IntPtr L)
	{
		// Any exception becomes a Lua error through toluaL_exception instead of crossing the
		// native boundary. This covers failed argument checks and errors thrown inside UIObjUtil.
		try
		{
			// Exactly two arguments are required, so SetName(go) or a call with an extra argument
			// fails here before anything is read.
			ToLua.CheckArgsCount(L, 2);
			GameObject arg0 = (GameObject)ToLua.CheckObject(L, 1, typeof(GameObject));
			string arg1 = ToLua.CheckString(L, 2);
			UI.UIObjUtil.SetName(arg0, arg1);
			// Returning zero means the call gives Lua no results.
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
			GameObject arg0 = (GameObject)ToLua.CheckObject(L, 1, typeof(GameObject));
			// The flag is checked as a Lua boolean rather than read by Lua truthiness, so a number
			// is not accepted as true.
			bool arg1 = LuaDLL.luaL_checkboolean(L, 2);
			UI.UIObjUtil.SetActive(arg0, arg1);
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
			GameObject arg0 = (GameObject)ToLua.CheckObject(L, 1, typeof(GameObject));
			string arg1 = ToLua.CheckString(L, 2);
			GameObject o = UI.UIObjUtil.FindObject(arg0, arg1);
			ToLua.PushObject(L, o);
			// One result: the GameObject returned by UIObjUtil.FindObject.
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
			GameObject arg0 = (GameObject)ToLua.CheckObject(L, 1, typeof(GameObject));
			// Both the child and the new parent must be GameObjects, so a Transform passed as the
			// parent fails this type check.
			GameObject arg1 = (GameObject)ToLua.CheckObject(L, 2, typeof(GameObject));
			UI.UIObjUtil.SetParent(arg0, arg1);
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
			// The count must be exactly three: the object and two numbers. A call such as
			// SetPos(go, 1, 2, 3) is rejected here, because the three-number form is SetPosV3.
			ToLua.CheckArgsCount(L, 3);
			GameObject arg0 = (GameObject)ToLua.CheckObject(L, 1, typeof(GameObject));
			// luaL_checknumber returns a double that is narrowed to float, so a value such as 0.1
			// keeps only single precision.
			float arg1 = (float)LuaDLL.luaL_checknumber(L, 2);
			float arg2 = (float)LuaDLL.luaL_checknumber(L, 3);
			UI.UIObjUtil.SetPos(arg0, arg1, arg2);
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
			// Four arguments: the object and three numbers, passed on to UIObjUtil in the order
			// Lua gave them.
			ToLua.CheckArgsCount(L, 4);
			GameObject arg0 = (GameObject)ToLua.CheckObject(L, 1, typeof(GameObject));
			float arg1 = (float)LuaDLL.luaL_checknumber(L, 2);
			float arg2 = (float)LuaDLL.luaL_checknumber(L, 3);
			float arg3 = (float)LuaDLL.luaL_checknumber(L, 4);
			UI.UIObjUtil.SetPosV3(arg0, arg1, arg2, arg3);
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
			// This is the local variant with two numbers and the same exact-count rule as SetPos.
			ToLua.CheckArgsCount(L, 3);
			GameObject arg0 = (GameObject)ToLua.CheckObject(L, 1, typeof(GameObject));
			float arg1 = (float)LuaDLL.luaL_checknumber(L, 2);
			float arg2 = (float)LuaDLL.luaL_checknumber(L, 3);
			UI.UIObjUtil.SetLocalPos(arg0, arg1, arg2);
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
			// Four arguments, as in SetPosV3.
			ToLua.CheckArgsCount(L, 4);
			GameObject arg0 = (GameObject)ToLua.CheckObject(L, 1, typeof(GameObject));
			float arg1 = (float)LuaDLL.luaL_checknumber(L, 2);
			float arg2 = (float)LuaDLL.luaL_checknumber(L, 3);
			float arg3 = (float)LuaDLL.luaL_checknumber(L, 4);
			UI.UIObjUtil.SetLocalPosV3(arg0, arg1, arg2, arg3);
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
			// All three numbers go to UIObjUtil.SetRotation unchanged, and that method decides
			// what they mean.
			ToLua.CheckArgsCount(L, 4);
			GameObject arg0 = (GameObject)ToLua.CheckObject(L, 1, typeof(GameObject));
			float arg1 = (float)LuaDLL.luaL_checknumber(L, 2);
			float arg2 = (float)LuaDLL.luaL_checknumber(L, 3);
			float arg3 = (float)LuaDLL.luaL_checknumber(L, 4);
			UI.UIObjUtil.SetRotation(arg0, arg1, arg2, arg3);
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
			// Four arguments: the object and three scale numbers.
			ToLua.CheckArgsCount(L, 4);
			GameObject arg0 = (GameObject)ToLua.CheckObject(L, 1, typeof(GameObject));
			float arg1 = (float)LuaDLL.luaL_checknumber(L, 2);
			float arg2 = (float)LuaDLL.luaL_checknumber(L, 3);
			float arg3 = (float)LuaDLL.luaL_checknumber(L, 4);
			UI.UIObjUtil.SetScale(arg0, arg1, arg2, arg3);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Destroy(IntPtr L)
	{
		try
		{
			// Destroy takes the GameObject alone.
			ToLua.CheckArgsCount(L, 1);
			GameObject arg0 = (GameObject)ToLua.CheckObject(L, 1, typeof(GameObject));
			UI.UIObjUtil.Destroy(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DestroyComponent(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			// Unlike the other functions here, the argument must be a Component, so passing a
			// GameObject fails the type check.
			Component arg0 = (Component)ToLua.CheckObject(L, 1, typeof(Component));
			UI.UIObjUtil.DestroyComponent(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DestroyComponentImmediate(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			// The argument is the same single Component as in DestroyComponent; the two differ
			// only in which UIObjUtil method receives it.
			Component arg0 = (Component)ToLua.CheckObject(L, 1, typeof(Component));
			UI.UIObjUtil.DestroyComponentImmediate(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
