// Lua binding for WXVoiceHelper (ToLua-style wrap).
using System;
using LuaInterface;
using UnityEngine;

/// <summary>
/// Static callbacks that expose WXVoiceHelper to Lua. Besides the instance calls, they reach two
/// static LuaFunction fields that are shared by every instance.
/// </summary>
public class WXVoiceHelperWrap
{
	public static void Register(LuaState L)
	{
		// Registering Singleton<WXVoiceHelper> as the base type lets Lua look up members of that
		// base through its own registration.
		L.BeginClass(typeof(WXVoiceHelper), typeof(Singleton<WXVoiceHelper>));
		L.RegFunction("New", _CreateWXVoiceHelper);
		L.RegFunction("GetInstance", GetInstance);
		L.RegFunction("setWXKey", setWXKey);
		L.RegFunction("VoiceStart", VoiceStart);
		L.RegFunction("VoiceStop", VoiceStop);
		L.RegFunction("GetVoiceFinishHandler", GetVoiceFinishHandler);
		L.RegFunction("GetVolumeChangeHandler", GetVolumeChangeHandler);
		L.RegFunction("VoiceCancel", VoiceCancel);
		L.RegFunction("OnVoiceFinish", OnVoiceFinish);
		L.RegFunction("OnVolumeChange", OnVolumeChange);
		L.RegVar("m_voice_finish_handler", get_m_voice_finish_handler, set_m_voice_finish_handler);
		L.RegVar("m_volume_change_handler", get_m_volume_change_handler, set_m_volume_change_handler);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateWXVoiceHelper(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				// New builds a fresh instance. GetInstance below returns whatever the singleton
				// base provides, and the two need not be the same object.
				WXVoiceHelper obj = new WXVoiceHelper();
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: WXVoiceHelper.New");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetInstance(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			// GetInstance is static, so it is called as WXVoiceHelper.GetInstance() with no
			// arguments.
			WXVoiceHelper o = WXVoiceHelper.GetInstance();
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int setWXKey(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			WXVoiceHelper obj = (WXVoiceHelper)ToLua.CheckObject(L, 1, typeof(WXVoiceHelper));
			string arg0 = ToLua.CheckString(L, 2);
			obj.setWXKey(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int VoiceStart(IntPtr L)
	{
		try
		{
			// Three arguments: the receiver, then two functions at indexes 2 and 3.
			// CheckLuaFunction requires function values, and the two references go to VoiceStart
			// in that order.
			ToLua.CheckArgsCount(L, 3);
			WXVoiceHelper obj = (WXVoiceHelper)ToLua.CheckObject(L, 1, typeof(WXVoiceHelper));
			LuaFunction arg0 = ToLua.CheckLuaFunction(L, 2);
			LuaFunction arg1 = ToLua.CheckLuaFunction(L, 3);
			bool o = obj.VoiceStart(arg0, arg1);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int VoiceStop(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			WXVoiceHelper obj = (WXVoiceHelper)ToLua.CheckObject(L, 1, typeof(WXVoiceHelper));
			bool o = obj.VoiceStop();
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetVoiceFinishHandler(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			WXVoiceHelper obj = (WXVoiceHelper)ToLua.CheckObject(L, 1, typeof(WXVoiceHelper));
			LuaFunction o = obj.GetVoiceFinishHandler();
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetVolumeChangeHandler(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			WXVoiceHelper obj = (WXVoiceHelper)ToLua.CheckObject(L, 1, typeof(WXVoiceHelper));
			LuaFunction o = obj.GetVolumeChangeHandler();
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int VoiceCancel(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			WXVoiceHelper obj = (WXVoiceHelper)ToLua.CheckObject(L, 1, typeof(WXVoiceHelper));
			bool o = obj.VoiceCancel();
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnVoiceFinish(IntPtr L)
	{
		try
		{
			// OnVoiceFinish is also callable from Lua, with a string at index 2 and a boolean at
			// index 3.
			ToLua.CheckArgsCount(L, 3);
			WXVoiceHelper obj = (WXVoiceHelper)ToLua.CheckObject(L, 1, typeof(WXVoiceHelper));
			string arg0 = ToLua.CheckString(L, 2);
			bool arg1 = LuaDLL.luaL_checkboolean(L, 3);
			obj.OnVoiceFinish(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnVolumeChange(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			WXVoiceHelper obj = (WXVoiceHelper)ToLua.CheckObject(L, 1, typeof(WXVoiceHelper));
			// The volume arrives as a Lua number and is truncated to int, so 42.9 becomes 42.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.OnVolumeChange(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_m_voice_finish_handler(IntPtr L)
	{
		try
		{
			// This is a static field, so no receiver is read. The class and any instance see the
			// same LuaFunction.
			ToLua.PushObject(L, WXVoiceHelper.m_voice_finish_handler);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_m_voice_finish_handler(IntPtr L)
	{
		try
		{
			// The new value is read from index 2. Because the field is static, assigning it
			// through one instance replaces the handler for all of them.
			LuaFunction arg0 = ToLua.CheckLuaFunction(L, 2);
			WXVoiceHelper.m_voice_finish_handler = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_m_volume_change_handler(IntPtr L)
	{
		try
		{
			ToLua.PushObject(L, WXVoiceHelper.m_volume_change_handler);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_m_volume_change_handler(IntPtr L)
	{
		try
		{
			// Same static assignment as the finish handler: one shared slot, overwritten by each
			// set.
			LuaFunction arg0 = ToLua.CheckLuaFunction(L, 2);
			WXVoiceHelper.m_volume_change_handler = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
