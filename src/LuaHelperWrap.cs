// Lua binding for LuaHelper (ToLua-style wrap).
using System;
using LuaInterface;
using System.Reflection;
using System.Collections.Generic;
using UnityEngine;
using Random = UnityEngine.Random;

/// <summary>
/// Exposes the static LuaHelper utilities to Lua as one table of functions. Each entry point checks
/// its argument count and types, calls the matching LuaHelper method and pushes at most one result.
/// </summary>
public class LuaHelperWrap
{
	public static void Register(LuaState L)
	{
		// BeginStaticLibs makes LuaHelper a plain function table with no constructor, so these are
		// called as LuaHelper.Name(args) and the first real argument sits at stack index 1.
		L.BeginStaticLibs("LuaHelper");
		L.RegFunction("IsFunctionExist", IsFunctionExist);
		L.RegFunction("GetType", GetType);
		L.RegFunction("GetComponentInChildren", GetComponentInChildren);
		L.RegFunction("GetComponent", GetComponent);
		L.RegFunction("GetComponentsInChildren", GetComponentsInChildren);
		L.RegFunction("GetAllChild", GetAllChild);
		L.RegFunction("Action", Action);
		L.RegFunction("VoidDelegate", VoidDelegate);
		L.RegFunction("BoolDelegate", BoolDelegate);
		L.RegFunction("BachDelegate", BachDelegate);
		L.RegFunction("EventVoidDelegate", EventVoidDelegate);
		L.RegFunction("VoidDelegateFromLuaFunction", VoidDelegateFromLuaFunction);
		L.RegFunction("DoLuaString", DoLuaString);
		L.RegFunction("GetStringWidth", GetStringWidth);
		L.RegFunction("PrintLuaTraceBack", PrintLuaTraceBack);
		L.RegFunction("ObjectIsExisted", ObjectIsExisted);
		L.RegFunction("GetEngineVersion", GetEngineVersion);
		L.RegFunction("GetMemoryVail", GetMemoryVail);
		L.RegFunction("ClearLuaPak", ClearLuaPak);
		L.RegFunction("IsMemExist", IsMemExist);
		L.RegFunction("SetGCDelayTime", SetGCDelayTime);
		L.RegFunction("SetGCWeightThreshold", SetGCWeightThreshold);
		L.RegFunction("UnloadUnusedAssets", UnloadUnusedAssets);
		L.EndStaticLibs();
	}

	/// <summary>
	/// The attribute lets a static method be handed to native Lua as a callback under ahead-of-time
	/// compilation. Each callback below returns how many values it left on the Lua stack.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsFunctionExist(IntPtr L)
	{
		try
		{
			// CheckArgsCount raises a Lua error unless exactly one argument is passed, so extra or
			// missing arguments are rejected before any conversion.
			ToLua.CheckArgsCount(L, 1);
			string arg0 = ToLua.CheckString(L, 1);
			bool o = LuaHelper.IsFunctionExist(arg0);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			// Any C# exception, including those raised by the checks above, is turned into a Lua
			// error by toluaL_exception, and its return value becomes this callback's result.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetType(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			string arg0 = ToLua.CheckString(L, 1);
			Type o = LuaHelper.GetType(arg0);
			// The Type goes to Lua as userdata; that value is what IsMemExist later expects as its
			// first argument.
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetComponentInChildren(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			// CheckObject with typeof(GameObject) raises a Lua error for a value of another type;
			// the cast then only narrows the returned object.
			GameObject arg0 = (GameObject)ToLua.CheckObject(L, 1, typeof(GameObject));
			string arg1 = ToLua.CheckString(L, 2);
			// The second argument reaches LuaHelper as a string, not as a Type object.
			Component o = LuaHelper.GetComponentInChildren(arg0, arg1);
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetComponent(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			GameObject arg0 = (GameObject)ToLua.CheckObject(L, 1, typeof(GameObject));
			string arg1 = ToLua.CheckString(L, 2);
			Component o = LuaHelper.GetComponent(arg0, arg1);
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetComponentsInChildren(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			GameObject arg0 = (GameObject)ToLua.CheckObject(L, 1, typeof(GameObject));
			string arg1 = ToLua.CheckString(L, 2);
			// The array goes back to Lua as a single userdata value via PushObject.
			Component[] o = LuaHelper.GetComponentsInChildren(arg0, arg1);
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetAllChild(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			GameObject arg0 = (GameObject)ToLua.CheckObject(L, 1, typeof(GameObject));
			Transform[] o = LuaHelper.GetAllChild(arg0);
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Action(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			// CheckLuaFunction requires a Lua function at index 1. LuaHelper turns it into a C#
			// delegate, and Push returns that delegate to Lua as one value.
			LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
			Action o = LuaHelper.Action(arg0);
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int VoidDelegate(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
			// Same pattern as Action, but the delegate type is UIEventListener.VoidDelegate.
			UIEventListener.VoidDelegate o = LuaHelper.VoidDelegate(arg0);
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int BoolDelegate(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
			UIEventListener.BoolDelegate o = LuaHelper.BoolDelegate(arg0);
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int BachDelegate(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
			// The delegate factories differ only in the delegate type LuaHelper returns; here it
			// is WWWLoaderBatch.BatchComplete.
			WWWLoaderBatch.BatchComplete o = LuaHelper.BachDelegate(arg0);
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int EventVoidDelegate(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
			EventDelegate.Callback o = LuaHelper.EventVoidDelegate(arg0);
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int VoidDelegateFromLuaFunction(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
			voidDelegate o = LuaHelper.VoidDelegateFromLuaFunction(arg0);
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DoLuaString(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			string arg0 = ToLua.CheckString(L, 1);
			LuaHelper.DoLuaString(arg0);
			// DoLuaString returns nothing, so zero results are reported to Lua.
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetStringWidth(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 4);
			string arg0 = ToLua.CheckString(L, 1);
			// The int cast truncates toward zero, so 12.9 arrives as 12 and -1.5 as -1.
			int arg1 = (int)LuaDLL.luaL_checknumber(L, 2);
			// Both flags are read with luaL_checkboolean; all four arguments are required because
			// CheckArgsCount(L, 4) ran first.
			bool arg2 = LuaDLL.luaL_checkboolean(L, 3);
			bool arg3 = LuaDLL.luaL_checkboolean(L, 4);
			float o = LuaHelper.GetStringWidth(arg0, arg1, arg2, arg3);
			// The float result is widened to a Lua number.
			LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int PrintLuaTraceBack(IntPtr L)
	{
		try
		{
			// CheckArgsCount(L, 0) makes any argument an error, even though none would be used.
			ToLua.CheckArgsCount(L, 0);
			LuaHelper.PrintLuaTraceBack();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ObjectIsExisted(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			// ToObject is used instead of a typed check, so a value of any type reaches
			// ObjectIsExisted without validation here.
			object arg0 = ToLua.ToObject(L, 1);
			bool o = LuaHelper.ObjectIsExisted(arg0);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetEngineVersion(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			int o = LuaHelper.GetEngineVersion();
			// lua_pushinteger pushes the int as a Lua integer rather than as a float number.
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetMemoryVail(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			float o = LuaHelper.GetMemoryVail();
			LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ClearLuaPak(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			LuaHelper.ClearLuaPak();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsMemExist(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			// The first argument must be a Type userdata, such as the value returned by
			// LuaHelper.GetType.
			Type arg0 = (Type)ToLua.CheckObject(L, 1, typeof(Type));
			string arg1 = ToLua.CheckString(L, 2);
			bool o = LuaHelper.IsMemExist(arg0, arg1);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetGCDelayTime(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			// The number is kept as a double, so a fractional value such as 0.5 passes through
			// unchanged, unlike SetGCWeightThreshold below.
			double arg0 = (double)LuaDLL.luaL_checknumber(L, 1);
			LuaHelper.SetGCDelayTime(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetGCWeightThreshold(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			// Here the cast truncates: 2.9 arrives as 2.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 1);
			LuaHelper.SetGCWeightThreshold(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UnloadUnusedAssets(IntPtr L)
	{
		try
		{
			// Only the argument count is checked, and the return of 0 tells Lua that no results
			// were pushed.
			ToLua.CheckArgsCount(L, 0);
			LuaHelper.UnloadUnusedAssets();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
