// Lua binding for HardWareQuality (ToLua-style wrap).
using System;
using LuaInterface;
using LitJson;
using UnityEngine;

public class HardWareQualityWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(HardWareQuality), typeof(object));
		L.RegFunction("Init", Init);
		L.RegFunction("PrintDeviceInfo", PrintDeviceInfo);
		L.RegFunction("GetDeviceHareWareInfo", GetDeviceHareWareInfo);
		L.RegFunction("SetFirstQualityLevel", SetFirstQualityLevel);
		L.RegFunction("SetPlayerQualityLevel", SetPlayerQualityLevel);
		L.RegFunction("SetPixelLightCount", SetPixelLightCount);
		L.RegFunction("SetCameraQuality", SetCameraQuality);
		L.RegFunction("SetHighQualityInfo", SetHighQualityInfo);
		L.RegFunction("SetMediumQualityInfo", SetMediumQualityInfo);
		L.RegFunction("SetLowQualityInfo", SetLowQualityInfo);
		L.RegFunction("GetQualityInfo", GetQualityInfo);
		L.RegFunction("GetPlayerQualityLevel", GetPlayerQualityLevel);
		L.RegFunction("GetFirstQualityLevel", GetFirstQualityLevel);
		L.RegFunction("GetParticleBalanceCount", GetParticleBalanceCount);
		L.RegFunction("GetTargetFrameRate", GetTargetFrameRate);
		L.RegFunction("GetGCWeightThreshold", GetGCWeightThreshold);
		L.RegFunction("GetParseSceneMatCntPerFrame", GetParseSceneMatCntPerFrame);
		L.RegFunction("SupportImageEffects", SupportImageEffects);
		L.RegFunction("SupportStencilBuffer", SupportStencilBuffer);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Init(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			HardWareQuality.Init();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int PrintDeviceInfo(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			HardWareQuality.PrintDeviceInfo();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetDeviceHareWareInfo(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			string o = HardWareQuality.GetDeviceHareWareInfo();
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetFirstQualityLevel(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 1);
			HardWareQuality.SetFirstQualityLevel(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetPlayerQualityLevel(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 1);
			HardWareQuality.SetPlayerQualityLevel(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetPixelLightCount(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 1);
			HardWareQuality.SetPixelLightCount(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetCameraQuality(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			HardWareQuality.SetCameraQuality();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetHighQualityInfo(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			HardWareQuality.QualityInfo arg0 = (HardWareQuality.QualityInfo)ToLua.CheckObject(L, 1, typeof(HardWareQuality.QualityInfo));
			HardWareQuality.SetHighQualityInfo(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetMediumQualityInfo(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			HardWareQuality.QualityInfo arg0 = (HardWareQuality.QualityInfo)ToLua.CheckObject(L, 1, typeof(HardWareQuality.QualityInfo));
			HardWareQuality.SetMediumQualityInfo(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetLowQualityInfo(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			HardWareQuality.QualityInfo arg0 = (HardWareQuality.QualityInfo)ToLua.CheckObject(L, 1, typeof(HardWareQuality.QualityInfo));
			HardWareQuality.SetLowQualityInfo(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetQualityInfo(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			HardWareQuality.QualityInfo o = HardWareQuality.GetQualityInfo();
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetPlayerQualityLevel(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			HardWareQuality.QualityLevelType o = HardWareQuality.GetPlayerQualityLevel();
			LuaDLL.lua_pushinteger(L, (int)o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetFirstQualityLevel(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			HardWareQuality.QualityLevelType o = HardWareQuality.GetFirstQualityLevel();
			LuaDLL.lua_pushinteger(L, (int)o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetParticleBalanceCount(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			short o = HardWareQuality.GetParticleBalanceCount();
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetTargetFrameRate(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			int o = HardWareQuality.GetTargetFrameRate();
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetGCWeightThreshold(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			int o = HardWareQuality.GetGCWeightThreshold();
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetParseSceneMatCntPerFrame(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			int o = HardWareQuality.GetParseSceneMatCntPerFrame();
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SupportImageEffects(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			bool o = HardWareQuality.SupportImageEffects();
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SupportStencilBuffer(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			bool o = HardWareQuality.SupportStencilBuffer();
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
