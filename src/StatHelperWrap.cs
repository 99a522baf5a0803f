// Lua binding for StatHelper (ToLua-style wrap).
using System;
using LuaInterface;
using System.Collections.Generic;
using UnityEngine;
using StatManager;
using ResData;
using System.Security.Cryptography;
using System.Text;

/// <summary>
/// Registers StatHelper as a MonoBehaviour-derived Lua class. It exposes toggles for statistics
/// display, effect hiding and debug logging, timing and sampling calls, dialog helpers, and a set
/// of fields readable and writable from Lua.
/// </summary>
public class StatHelperWrap
{
	/// <summary>
	/// Functions are registered before variables. Nine of the RegVar entries are instance fields,
	/// read through an object on the stack; mErrorPrint, mPSCnt and m_upload_lua_error are static
	/// on StatHelper.
	/// </summary>
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(StatHelper), typeof(UnityEngine.MonoBehaviour));
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("setLuaMgrUpdate", setLuaMgrUpdate);
		L.RegFunction("setXClientUpdate", setXClientUpdate);
		L.RegFunction("CreateInstance", CreateInstance);
		L.RegFunction("Instance", Instance);
		L.RegFunction("GetNowFPS", GetNowFPS);
		L.RegFunction("GetEnableGUI", GetEnableGUI);
		L.RegFunction("GetEnableGUIDetail", GetEnableGUIDetail);
		L.RegFunction("SetEnableGUI", SetEnableGUI);
		L.RegFunction("SetEnableGUIDetail", SetEnableGUIDetail);
		L.RegFunction("SetEnableDisplayPerformance", SetEnableDisplayPerformance);
		L.RegFunction("SetEnableDisplayFpsOnly", SetEnableDisplayFpsOnly);
		L.RegFunction("SetEnableDisplayMemOnly", SetEnableDisplayMemOnly);
		L.RegFunction("SetEnablePrintStatSpf", SetEnablePrintStatSpf);
		L.RegFunction("SetHideAllEffect", SetHideAllEffect);
		L.RegFunction("GetHideAllEffect", GetHideAllEffect);
		L.RegFunction("SetHideMainRoleEffect", SetHideMainRoleEffect);
		L.RegFunction("GetHideMainRoleEffect", GetHideMainRoleEffect);
		L.RegFunction("SetHideOtherRoleEffect", SetHideOtherRoleEffect);
		L.RegFunction("GetHideOtherRoleEffect", GetHideOtherRoleEffect);
		L.RegFunction("SetHideSceneEffect", SetHideSceneEffect);
		L.RegFunction("GetHideSceneEffect", GetHideSceneEffect);
		L.RegFunction("SetOpenLogDebug", SetOpenLogDebug);
		L.RegFunction("GetOpenLogDebug", GetOpenLogDebug);
		L.RegFunction("SetOpenLogModelDebug", SetOpenLogModelDebug);
		L.RegFunction("GetOpenLogModelDebug", GetOpenLogModelDebug);
		L.RegFunction("SetOpenLogEffectDebug", SetOpenLogEffectDebug);
		L.RegFunction("GetOpenLogEffectDebug", GetOpenLogEffectDebug);
		L.RegFunction("getEnableFpsPanel", getEnableFpsPanel);
		L.RegFunction("setEnableFpsPanel", setEnableFpsPanel);
		L.RegFunction("ShowTextureList", ShowTextureList);
		L.RegFunction("PrintMemPerformanceLog", PrintMemPerformanceLog);
		L.RegFunction("AlertWindow", AlertWindow);
		L.RegFunction("StrToMD5", StrToMD5);
		L.RegFunction("upLoadError", upLoadError);
		L.RegFunction("OKCancleWindow", OKCancleWindow);
		L.RegFunction("GetFXCreateCount", GetFXCreateCount);
		L.RegFunction("GetModelRootNodeAllInfo", GetModelRootNodeAllInfo);
		L.RegFunction("GetModelTemplatePoolNodeAllInfo", GetModelTemplatePoolNodeAllInfo);
		L.RegFunction("BeginTimer", BeginTimer);
		L.RegFunction("EndTimer", EndTimer);
		L.RegFunction("BeginSample", BeginSample);
		L.RegFunction("EndSample", EndSample);
		L.RegFunction("LogTime", LogTime);
		L.RegFunction("LogTimeMS", LogTimeMS);
		L.RegVar("m_enable_gui", get_m_enable_gui, set_m_enable_gui);
		L.RegVar("m_enable_gui_detail", get_m_enable_gui_detail, set_m_enable_gui_detail);
		L.RegVar("m_display_stats_performance", get_m_display_stats_performance, set_m_display_stats_performance);
		L.RegVar("enableFpsPanel", get_enableFpsPanel, set_enableFpsPanel);
		L.RegVar("mLuaMgrUpdate", get_mLuaMgrUpdate, set_mLuaMgrUpdate);
		L.RegVar("mXClientUpdate", get_mXClientUpdate, set_mXClientUpdate);
		L.RegVar("count_frame", get_count_frame, set_count_frame);
		L.RegVar("count_Fps", get_count_Fps, set_count_Fps);
		L.RegVar("start_count", get_start_count, set_start_count);
		L.RegVar("mErrorPrint", get_mErrorPrint, set_mErrorPrint);
		L.RegVar("mPSCnt", get_mPSCnt, set_mPSCnt);
		L.RegVar("m_upload_lua_error", get_m_upload_lua_error, set_m_upload_lua_error);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}

	/// <summary>
	/// Makes Lua == on StatHelper values use UnityEngine.Object equality, under which a destroyed
	/// component compares equal to null.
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
	/// Takes the receiver plus a Lua boolean. The mLuaMgrUpdate field is also bound as a variable
	/// below, so Lua can reach it either way.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int setLuaMgrUpdate(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			StatHelper obj = (StatHelper)ToLua.CheckObject(L, 1, typeof(StatHelper));
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.setLuaMgrUpdate(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Same layout as setLuaMgrUpdate: the receiver and one boolean, with nothing returned.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int setXClientUpdate(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			StatHelper obj = (StatHelper)ToLua.CheckObject(L, 1, typeof(StatHelper));
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.setXClientUpdate(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Static on StatHelper with zero arguments. Unlike the Singleton wrappers' CreateInstance,
	/// this one pushes the StatHelper it returns.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CreateInstance(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			StatHelper o = StatHelper.CreateInstance();
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Instance is bound with RegFunction rather than RegVar, so Lua must call
	/// StatHelper.Instance() with parentheses instead of reading a field.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Instance(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			StatHelper o = StatHelper.Instance();
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Receiver only; the float from GetNowFPS is pushed with lua_pushnumber as one Lua number.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetNowFPS(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			StatHelper obj = (StatHelper)ToLua.CheckObject(L, 1, typeof(StatHelper));
			float o = obj.GetNowFPS();
			LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Method-form read of the GUI flag; the m_enable_gui field is also exposed directly through
	/// get_m_enable_gui.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetEnableGUI(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			StatHelper obj = (StatHelper)ToLua.CheckObject(L, 1, typeof(StatHelper));
			bool o = obj.GetEnableGUI();
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetEnableGUIDetail(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			StatHelper obj = (StatHelper)ToLua.CheckObject(L, 1, typeof(StatHelper));
			bool o = obj.GetEnableGUIDetail();
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Receiver plus one Lua boolean. A truthy non-boolean such as 1 fails luaL_checkboolean and
	/// raises a Lua error.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetEnableGUI(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			StatHelper obj = (StatHelper)ToLua.CheckObject(L, 1, typeof(StatHelper));
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.SetEnableGUI(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetEnableGUIDetail(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			StatHelper obj = (StatHelper)ToLua.CheckObject(L, 1, typeof(StatHelper));
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.SetEnableGUIDetail(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// One of the display toggles that share the same shape: receiver and boolean in, nothing
	/// pushed back.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetEnableDisplayPerformance(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			StatHelper obj = (StatHelper)ToLua.CheckObject(L, 1, typeof(StatHelper));
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.SetEnableDisplayPerformance(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Same shape as SetEnableDisplayPerformance: a boolean after the receiver, no result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetEnableDisplayFpsOnly(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			StatHelper obj = (StatHelper)ToLua.CheckObject(L, 1, typeof(StatHelper));
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.SetEnableDisplayFpsOnly(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Same shape as SetEnableDisplayPerformance: a boolean after the receiver, no result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetEnableDisplayMemOnly(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			StatHelper obj = (StatHelper)ToLua.CheckObject(L, 1, typeof(StatHelper));
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.SetEnableDisplayMemOnly(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Same shape as SetEnableDisplayPerformance: a boolean after the receiver, no result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetEnablePrintStatSpf(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			StatHelper obj = (StatHelper)ToLua.CheckObject(L, 1, typeof(StatHelper));
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.SetEnablePrintStatSpf(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// The effect-hiding setters each pair with a getter registered next to them, and
	/// SetHideAllEffect and GetHideAllEffect form the first such pair.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetHideAllEffect(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			StatHelper obj = (StatHelper)ToLua.CheckObject(L, 1, typeof(StatHelper));
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.SetHideAllEffect(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Getters of this family take only the receiver and push one boolean, returning 1.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetHideAllEffect(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			StatHelper obj = (StatHelper)ToLua.CheckObject(L, 1, typeof(StatHelper));
			bool o = obj.GetHideAllEffect();
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Receiver plus boolean, paired with GetHideMainRoleEffect.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetHideMainRoleEffect(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			StatHelper obj = (StatHelper)ToLua.CheckObject(L, 1, typeof(StatHelper));
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.SetHideMainRoleEffect(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetHideMainRoleEffect(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			StatHelper obj = (StatHelper)ToLua.CheckObject(L, 1, typeof(StatHelper));
			bool o = obj.GetHideMainRoleEffect();
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Receiver plus boolean, paired with GetHideOtherRoleEffect.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetHideOtherRoleEffect(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			StatHelper obj = (StatHelper)ToLua.CheckObject(L, 1, typeof(StatHelper));
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.SetHideOtherRoleEffect(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetHideOtherRoleEffect(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			StatHelper obj = (StatHelper)ToLua.CheckObject(L, 1, typeof(StatHelper));
			bool o = obj.GetHideOtherRoleEffect();
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Receiver plus boolean, paired with GetHideSceneEffect.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetHideSceneEffect(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			StatHelper obj = (StatHelper)ToLua.CheckObject(L, 1, typeof(StatHelper));
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.SetHideSceneEffect(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetHideSceneEffect(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			StatHelper obj = (StatHelper)ToLua.CheckObject(L, 1, typeof(StatHelper));
			bool o = obj.GetHideSceneEffect();
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Debug-log toggles follow the same setter and getter pairing as the effect flags, starting
	/// with SetOpenLogDebug and GetOpenLogDebug.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetOpenLogDebug(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			StatHelper obj = (StatHelper)ToLua.CheckObject(L, 1, typeof(StatHelper));
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.SetOpenLogDebug(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetOpenLogDebug(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			StatHelper obj = (StatHelper)ToLua.CheckObject(L, 1, typeof(StatHelper));
			bool o = obj.GetOpenLogDebug();
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Receiver plus boolean, paired with GetOpenLogModelDebug.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetOpenLogModelDebug(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			StatHelper obj = (StatHelper)ToLua.CheckObject(L, 1, typeof(StatHelper));
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.SetOpenLogModelDebug(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetOpenLogModelDebug(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			StatHelper obj = (StatHelper)ToLua.CheckObject(L, 1, typeof(StatHelper));
			bool o = obj.GetOpenLogModelDebug();
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Receiver plus boolean, paired with GetOpenLogEffectDebug.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetOpenLogEffectDebug(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			StatHelper obj = (StatHelper)ToLua.CheckObject(L, 1, typeof(StatHelper));
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.SetOpenLogEffectDebug(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetOpenLogEffectDebug(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			StatHelper obj = (StatHelper)ToLua.CheckObject(L, 1, typeof(StatHelper));
			bool o = obj.GetOpenLogEffectDebug();
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Method-form read of the FPS panel flag; the enableFpsPanel field is also bound as a
	/// variable.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getEnableFpsPanel(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			StatHelper obj = (StatHelper)ToLua.CheckObject(L, 1, typeof(StatHelper));
			bool o = obj.getEnableFpsPanel();
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Method-form write of the FPS panel flag, taking the receiver and one boolean.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int setEnableFpsPanel(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			StatHelper obj = (StatHelper)ToLua.CheckObject(L, 1, typeof(StatHelper));
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.setEnableFpsPanel(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Receiver only, with no arguments passed to ShowTextureList and no result pushed.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ShowTextureList(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			StatHelper obj = (StatHelper)ToLua.CheckObject(L, 1, typeof(StatHelper));
			obj.ShowTextureList();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Receiver only; Lua gets no return value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int PrintMemPerformanceLog(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			StatHelper obj = (StatHelper)ToLua.CheckObject(L, 1, typeof(StatHelper));
			obj.PrintMemPerformanceLog();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Chooses the overload by stack size, which includes the receiver. obj:AlertWindow("a", "b")
	/// gives 3 and calls the two-string overload, while adding a boolean gives 4 and calls the
	/// three-parameter overload. Any other count raises the "invalid arguments" error.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AlertWindow(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 3)
			{
				StatHelper obj = (StatHelper)ToLua.CheckObject(L, 1, typeof(StatHelper));
				string arg0 = ToLua.CheckString(L, 2);
				string arg1 = ToLua.CheckString(L, 3);
				obj.AlertWindow(arg0, arg1);
				return 0;
			}
			else if (count == 4)
			{
				StatHelper obj = (StatHelper)ToLua.CheckObject(L, 1, typeof(StatHelper));
				string arg0 = ToLua.CheckString(L, 2);
				string arg1 = ToLua.CheckString(L, 3);
				bool arg2 = LuaDLL.luaL_checkboolean(L, 4);
				obj.AlertWindow(arg0, arg1, arg2);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: StatHelper.AlertWindow");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes the receiver and one string, then pushes the string that StrToMD5 returns with
	/// lua_pushstring.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int StrToMD5(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			StatHelper obj = (StatHelper)ToLua.CheckObject(L, 1, typeof(StatHelper));
			string arg0 = ToLua.CheckString(L, 2);
			string o = obj.StrToMD5(arg0);
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Two strings follow the receiver and are passed to upLoadError in stack order.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int upLoadError(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			StatHelper obj = (StatHelper)ToLua.CheckObject(L, 1, typeof(StatHelper));
			string arg0 = ToLua.CheckString(L, 2);
			string arg1 = ToLua.CheckString(L, 3);
			obj.upLoadError(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Receiver only; OKCancleWindow is called with no arguments and no value goes back to Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OKCancleWindow(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			StatHelper obj = (StatHelper)ToLua.CheckObject(L, 1, typeof(StatHelper));
			obj.OKCancleWindow();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// The wrapper pushes nothing and returns 0, so from Lua this call yields no value regardless
	/// of what GetFXCreateCount itself does.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetFXCreateCount(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			StatHelper obj = (StatHelper)ToLua.CheckObject(L, 1, typeof(StatHelper));
			obj.GetFXCreateCount();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Like GetFXCreateCount, this passes only the receiver and returns nothing to Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetModelRootNodeAllInfo(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			StatHelper obj = (StatHelper)ToLua.CheckObject(L, 1, typeof(StatHelper));
			obj.GetModelRootNodeAllInfo();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Receiver only; no value is pushed back.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetModelTemplatePoolNodeAllInfo(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			StatHelper obj = (StatHelper)ToLua.CheckObject(L, 1, typeof(StatHelper));
			obj.GetModelTemplatePoolNodeAllInfo();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes the receiver and a string, and pushes nothing.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int BeginTimer(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			StatHelper obj = (StatHelper)ToLua.CheckObject(L, 1, typeof(StatHelper));
			string arg0 = ToLua.CheckString(L, 2);
			obj.BeginTimer(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes a string like BeginTimer but, unlike it, pushes the float that EndTimer returns as one
	/// Lua number.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int EndTimer(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			StatHelper obj = (StatHelper)ToLua.CheckObject(L, 1, typeof(StatHelper));
			string arg0 = ToLua.CheckString(L, 2);
			float o = obj.EndTimer(arg0);
			LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// BeginSample takes a string name after the receiver.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int BeginSample(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			StatHelper obj = (StatHelper)ToLua.CheckObject(L, 1, typeof(StatHelper));
			string arg0 = ToLua.CheckString(L, 2);
			obj.BeginSample(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// EndSample takes only the receiver, with no name argument.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int EndSample(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			StatHelper obj = (StatHelper)ToLua.CheckObject(L, 1, typeof(StatHelper));
			obj.EndSample();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Receiver plus one string passed to LogTime; no result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LogTime(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			StatHelper obj = (StatHelper)ToLua.CheckObject(L, 1, typeof(StatHelper));
			string arg0 = ToLua.CheckString(L, 2);
			obj.LogTime(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Same layout as LogTime: the receiver and one string, with nothing returned.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LogTimeMS(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			StatHelper obj = (StatHelper)ToLua.CheckObject(L, 1, typeof(StatHelper));
			string arg0 = ToLua.CheckString(L, 2);
			obj.LogTimeMS(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// o is declared outside the try so the catch can hand it to toluaL_exception with the
	/// nil-index message. ToObject does no type check, so a receiver of the wrong type fails at the
	/// cast to StatHelper.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_m_enable_gui(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			StatHelper obj = (StatHelper)o;
			bool ret = obj.m_enable_gui;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_enable_gui on a nil value");
		}
	}

	/// <summary>
	/// Instance-field setter: the receiver is at index 1 and the new value at index 2, where it
	/// must be a boolean.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_m_enable_gui(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			StatHelper obj = (StatHelper)o;
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.m_enable_gui = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_enable_gui on a nil value");
		}
	}

	/// <summary>
	/// Reads the instance flag m_enable_gui_detail and pushes it as a boolean.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_m_enable_gui_detail(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			StatHelper obj = (StatHelper)o;
			bool ret = obj.m_enable_gui_detail;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_enable_gui_detail on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_m_enable_gui_detail(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			StatHelper obj = (StatHelper)o;
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.m_enable_gui_detail = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_enable_gui_detail on a nil value");
		}
	}

	/// <summary>
	/// Pushes m_display_stats_performance from the receiver at index 1.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_m_display_stats_performance(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			StatHelper obj = (StatHelper)o;
			bool ret = obj.m_display_stats_performance;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_display_stats_performance on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_m_display_stats_performance(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			StatHelper obj = (StatHelper)o;
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.m_display_stats_performance = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_display_stats_performance on a nil value");
		}
	}

	/// <summary>
	/// Field read of enableFpsPanel, the same flag Lua can also reach through getEnableFpsPanel.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_enableFpsPanel(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			StatHelper obj = (StatHelper)o;
			bool ret = obj.enableFpsPanel;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index enableFpsPanel on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_enableFpsPanel(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			StatHelper obj = (StatHelper)o;
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.enableFpsPanel = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index enableFpsPanel on a nil value");
		}
	}

	/// <summary>
	/// Pushes the mLuaMgrUpdate field of the receiver as a boolean.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_mLuaMgrUpdate(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			StatHelper obj = (StatHelper)o;
			bool ret = obj.mLuaMgrUpdate;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index mLuaMgrUpdate on a nil value");
		}
	}

	/// <summary>
	/// Direct write of mLuaMgrUpdate, bypassing setLuaMgrUpdate.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_mLuaMgrUpdate(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			StatHelper obj = (StatHelper)o;
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.mLuaMgrUpdate = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index mLuaMgrUpdate on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_mXClientUpdate(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			StatHelper obj = (StatHelper)o;
			bool ret = obj.mXClientUpdate;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index mXClientUpdate on a nil value");
		}
	}

	/// <summary>
	/// Direct write of mXClientUpdate from the boolean at index 2, bypassing setXClientUpdate.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_mXClientUpdate(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			StatHelper obj = (StatHelper)o;
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.mXClientUpdate = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index mXClientUpdate on a nil value");
		}
	}

	/// <summary>
	/// count_frame is a float field, pushed with lua_pushnumber rather than as a boolean.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_count_frame(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			StatHelper obj = (StatHelper)o;
			float ret = obj.count_frame;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index count_frame on a nil value");
		}
	}

	/// <summary>
	/// The Lua number is narrowed to float, so a value such as 0.1 is stored with float precision.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_count_frame(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			StatHelper obj = (StatHelper)o;
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.count_frame = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index count_frame on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_count_Fps(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			StatHelper obj = (StatHelper)o;
			float ret = obj.count_Fps;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index count_Fps on a nil value");
		}
	}

	/// <summary>
	/// Same narrowing to float applies to count_Fps.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_count_Fps(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			StatHelper obj = (StatHelper)o;
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.count_Fps = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index count_Fps on a nil value");
		}
	}

	/// <summary>
	/// start_count is a boolean field, unlike the two count fields above it.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_start_count(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			StatHelper obj = (StatHelper)o;
			bool ret = obj.start_count;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index start_count on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_start_count(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			StatHelper obj = (StatHelper)o;
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.start_count = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index start_count on a nil value");
		}
	}

	/// <summary>
	/// Static field getter: no object is read from the stack, so this catch uses the two-argument
	/// toluaL_exception.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_mErrorPrint(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushboolean(L, StatHelper.mErrorPrint);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_mErrorPrint(IntPtr L)
	{
		try
		{
			// For a static variable the assigned value is at index 2 and must be a boolean.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			StatHelper.mErrorPrint = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_mPSCnt(IntPtr L)
	{
		try
		{
			// mPSCnt is a static int, pushed with lua_pushinteger.
			LuaDLL.lua_pushinteger(L, StatHelper.mPSCnt);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_mPSCnt(IntPtr L)
	{
		try
		{
			// The number is truncated to int, so assigning 4.9 from Lua stores 4.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			StatHelper.mPSCnt = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_m_upload_lua_error(IntPtr L)
	{
		try
		{
			// Static boolean read from StatHelper with no receiver.
			LuaDLL.lua_pushboolean(L, StatHelper.m_upload_lua_error);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_m_upload_lua_error(IntPtr L)
	{
		try
		{
			// Boolean at index 2 is stored in the static m_upload_lua_error field.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			StatHelper.m_upload_lua_error = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
