// Lua binding for UIHelper (ToLua-style wrap).
using System;
using LuaInterface;
using UnityEngine;

/// <summary>
/// Exposes the static UIHelper API to Lua as a class table. Register opens the class with object as
/// its base, binds each Lua name to one of the callbacks below, then closes it. Each callback reads
/// its arguments from the Lua stack, calls the matching UIHelper member, pushes any result and
/// returns how many values it pushed. Exceptions are caught inside each callback and reported as
/// Lua errors. The flags reached through the setters are static members of UIHelper, so an
/// assignment from any Lua code changes them for every caller.
/// </summary>
public class UIHelperWrap
{
	public static void Register(LuaState L)
	{
		// Every RegFunction and RegVar below must sit between this call and EndClass, which closes
		// the UIHelper table.
		L.BeginClass(typeof(UIHelper), typeof(object));
		L.RegFunction("New", _CreateUIHelper);
		L.RegFunction("Log", Log);
		L.RegFunction("IfLog", IfLog);
		L.RegFunction("LogWarning", LogWarning);
		L.RegFunction("LogError", LogError);
		L.RegFunction("LogDebug", LogDebug);
		L.RegFunction("LogMaintain", LogMaintain);
		L.RegFunction("GetLastTouchPosition", GetLastTouchPosition);
		L.RegFunction("GetStackTraceModelName", GetStackTraceModelName);
		L.RegFunction("PrintLuaStack", PrintLuaStack);
		L.RegFunction("GetHierarchyPath", GetHierarchyPath);
		L.RegFunction("ErrorShowWindow", ErrorShowWindow);
		L.RegFunction("SetUIUseLoadMode", SetUIUseLoadMode);
		L.RegFunction("BeginSample", BeginSample);
		L.RegFunction("EndSample", EndSample);
		// RegVar takes a getter and a setter; passing null as the setter leaves doLuaString,
		// callLuaFunction and the four log members readable but not assignable from Lua.
		L.RegVar("doLuaString", get_doLuaString, null);
		L.RegVar("callLuaFunction", get_callLuaFunction, null);
		// createContent and the flags after it get both accessors, so Lua can read and assign
		// them.
		L.RegVar("createContent", get_createContent, set_createContent);
		L.RegVar("log", get_log, null);
		L.RegVar("logError", get_logError, null);
		L.RegVar("logWarning", get_logWarning, null);
		L.RegVar("logDebug", get_logDebug, null);
		L.RegVar("openInterceptChar", get_openInterceptChar, set_openInterceptChar);
		L.RegVar("openUIProfiler", get_openUIProfiler, set_openUIProfiler);
		L.RegVar("openDetailProfiler", get_openDetailProfiler, set_openDetailProfiler);
		L.RegVar("openPanelProfiler", get_openPanelProfiler, set_openPanelProfiler);
		L.RegVar("openUIRectProfiler", get_openUIRectProfiler, set_openUIRectProfiler);
		L.RegVar("openUIRichLabelProfiler", get_openUIRichLabelProfiler, set_openUIRichLabelProfiler);
		L.RegVar("UIUseAsynDecode", get_UIUseAsynDecode, set_UIUseAsynDecode);
		L.RegVar("debugCamera", get_debugCamera, set_debugCamera);
		// Lets Lua's tostring describe a UIHelper instance through the shared ToLua helper.
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}

	/// <summary>
	/// Backs UIHelper.New: only a call with no arguments builds an instance, pushes it and returns
	/// 1. Any argument, e.g. New(5), gives count 1 and raises the ctor error. The attribute marks
	/// the method as a callback native Lua can invoke.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateUIHelper(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				UIHelper obj = new UIHelper();
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: UIHelper.New");
			}
		}
		catch (Exception e)
		{
			// Reports any C# exception as a Lua error; every callback below ends the same way.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Backs Log: argument 1 must be a string, and the remaining count - 1 values become the params
	/// array. For Log("a", 1, true) count is 3, so two values starting at index 2 are passed;
	/// Log("a") asks for zero. Nothing is pushed, so it returns 0.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Log(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);
			string arg0 = ToLua.CheckString(L, 1);
			object[] arg1 = ToLua.ToParamsObject(L, 2, count - 1);
			UIHelper.Log(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// IfLog, LogWarning, LogError, LogDebug and LogMaintain read their arguments exactly as Log
	/// does and differ only in the UIHelper method they call.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IfLog(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);
			string arg0 = ToLua.CheckString(L, 1);
			object[] arg1 = ToLua.ToParamsObject(L, 2, count - 1);
			UIHelper.IfLog(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LogWarning(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);
			string arg0 = ToLua.CheckString(L, 1);
			object[] arg1 = ToLua.ToParamsObject(L, 2, count - 1);
			UIHelper.LogWarning(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LogError(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);
			string arg0 = ToLua.CheckString(L, 1);
			object[] arg1 = ToLua.ToParamsObject(L, 2, count - 1);
			UIHelper.LogError(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LogDebug(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);
			string arg0 = ToLua.CheckString(L, 1);
			object[] arg1 = ToLua.ToParamsObject(L, 2, count - 1);
			UIHelper.LogDebug(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LogMaintain(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);
			string arg0 = ToLua.CheckString(L, 1);
			object[] arg1 = ToLua.ToParamsObject(L, 2, count - 1);
			UIHelper.LogMaintain(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes no arguments; CheckArgsCount raises an error for any other count. The Vector2 result
	/// is pushed as one value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetLastTouchPosition(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			Vector2 o = UIHelper.GetLastTouchPosition();
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes no arguments and returns the UIHelper string as one Lua string value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetStackTraceModelName(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			string o = UIHelper.GetStackTraceModelName();
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Calls through with no arguments and pushes nothing, so Lua receives no return value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int PrintLuaStack(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			UIHelper.PrintLuaStack();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Needs exactly one argument, which CheckObject requires to be a GameObject; the path string
	/// UIHelper builds is pushed as the single result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetHierarchyPath(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			GameObject arg0 = (GameObject)ToLua.CheckObject(L, 1, typeof(GameObject));
			string o = UIHelper.GetHierarchyPath(arg0);
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Exactly one string argument is forwarded; nothing is returned to Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ErrorShowWindow(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			string arg0 = ToLua.CheckString(L, 1);
			UIHelper.ErrorShowWindow(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Exactly one argument, which luaL_checkboolean requires to be a boolean at index 1.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetUIUseLoadMode(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			bool arg0 = LuaDLL.luaL_checkboolean(L, 1);
			UIHelper.SetUIUseLoadMode(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Chooses the UIHelper.BeginSample overload by argument count: one string picks the
	/// single-name form, two strings the two-argument form, and any other count, including zero,
	/// raises the method error.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int BeginSample(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				string arg0 = ToLua.CheckString(L, 1);
				UIHelper.BeginSample(arg0);
				return 0;
			}
			else if (count == 2)
			{
				string arg0 = ToLua.CheckString(L, 1);
				string arg1 = ToLua.CheckString(L, 2);
				UIHelper.BeginSample(arg0, arg1);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: UIHelper.BeginSample");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes no arguments and pushes nothing.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int EndSample(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			UIHelper.EndSample();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Getter for a read-only member: pushes the current UIHelper.doLuaString value with the
	/// general ToLua.Push and never reads index 1.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_doLuaString(IntPtr L)
	{
		try
		{
			ToLua.Push(L, UIHelper.doLuaString);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Pushes callLuaFunction the same way; with no setter registered, Lua can only read it.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_callLuaFunction(IntPtr L)
	{
		try
		{
			ToLua.Push(L, UIHelper.callLuaFunction);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Pushes the static flag as a Lua boolean.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_createContent(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushboolean(L, UIHelper.createContent);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// The new value is taken from index 2 and must be a boolean; index 1 is left unread. Every
	/// set_ method below follows this layout.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_createContent(IntPtr L)
	{
		try
		{
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			UIHelper.createContent = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// The four log getters push the current UIHelper member of that name with the general
	/// ToLua.Push; none of them has a setter.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_log(IntPtr L)
	{
		try
		{
			ToLua.Push(L, UIHelper.log);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_logError(IntPtr L)
	{
		try
		{
			ToLua.Push(L, UIHelper.logError);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_logWarning(IntPtr L)
	{
		try
		{
			ToLua.Push(L, UIHelper.logWarning);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_logDebug(IntPtr L)
	{
		try
		{
			ToLua.Push(L, UIHelper.logDebug);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// openInterceptChar, the profiler flags, UIUseAsynDecode and debugCamera each pair a getter
	/// that pushes a Lua boolean with a setter that takes a boolean from index 2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_openInterceptChar(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushboolean(L, UIHelper.openInterceptChar);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_openInterceptChar(IntPtr L)
	{
		try
		{
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			UIHelper.openInterceptChar = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_openUIProfiler(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushboolean(L, UIHelper.openUIProfiler);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_openUIProfiler(IntPtr L)
	{
		try
		{
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			UIHelper.openUIProfiler = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_openDetailProfiler(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushboolean(L, UIHelper.openDetailProfiler);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_openDetailProfiler(IntPtr L)
	{
		try
		{
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			UIHelper.openDetailProfiler = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_openPanelProfiler(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushboolean(L, UIHelper.openPanelProfiler);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_openPanelProfiler(IntPtr L)
	{
		try
		{
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			UIHelper.openPanelProfiler = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_openUIRectProfiler(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushboolean(L, UIHelper.openUIRectProfiler);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_openUIRectProfiler(IntPtr L)
	{
		try
		{
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			UIHelper.openUIRectProfiler = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_openUIRichLabelProfiler(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushboolean(L, UIHelper.openUIRichLabelProfiler);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_openUIRichLabelProfiler(IntPtr L)
	{
		try
		{
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			UIHelper.openUIRichLabelProfiler = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_UIUseAsynDecode(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushboolean(L, UIHelper.UIUseAsynDecode);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_UIUseAsynDecode(IntPtr L)
	{
		try
		{
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			UIHelper.UIUseAsynDecode = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_debugCamera(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushboolean(L, UIHelper.debugCamera);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_debugCamera(IntPtr L)
	{
		try
		{
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			UIHelper.debugCamera = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
