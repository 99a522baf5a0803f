// Lua binding for HardWareQuality (ToLua-style wrap).
using System;
using LuaInterface;
using LitJson;
using UnityEngine;

public class HardWareQualityWrap
{
	/// <summary>
	/// Registers HardWareQuality with object as its base; static methods become Lua functions and
	/// static fields become Lua properties, each RegVar binding a getter that pushes the field and
	/// a setter that writes it.
	/// </summary>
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
		// Reading one of these names in Lua runs the getter and assigning to it runs the setter,
		// so Lua assignments change the static field seen by all C# code.
		L.RegVar("mHighQuality", get_mHighQuality, set_mHighQuality);
		L.RegVar("mMediumQuality", get_mMediumQuality, set_mMediumQuality);
		L.RegVar("mLowQuality", get_mLowQuality, set_mLowQuality);
		L.RegVar("deviceModel", get_deviceModel, set_deviceModel);
		L.RegVar("processorType", get_processorType, set_processorType);
		L.RegVar("processorCount", get_processorCount, set_processorCount);
		L.RegVar("cpuCores", get_cpuCores, set_cpuCores);
		L.RegVar("processorFreq", get_processorFreq, set_processorFreq);
		L.RegVar("systemMemorySize", get_systemMemorySize, set_systemMemorySize);
		L.RegVar("graphicsDeviceVersion", get_graphicsDeviceVersion, set_graphicsDeviceVersion);
		L.RegVar("graphicsDeviceName", get_graphicsDeviceName, set_graphicsDeviceName);
		L.RegVar("graphicsMemorySize", get_graphicsMemorySize, set_graphicsMemorySize);
		L.RegVar("graphicsPixelFillrate", get_graphicsPixelFillrate, set_graphicsPixelFillrate);
		L.RegVar("supportImageEffects", get_supportImageEffects, set_supportImageEffects);
		L.RegVar("supportRenderTexture", get_supportRenderTexture, set_supportRenderTexture);
		L.RegVar("supportStencilBuffer", get_supportStencilBuffer, set_supportStencilBuffer);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Init(IntPtr L)
	{
		try
		{
			// No arguments are accepted, so a colon-syntax call, which passes a self value, fails
			// the count check and raises a Lua error.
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
			// The device description comes back as a single Lua string; the wrapper adds no
			// formatting of its own.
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
			// The cast truncates toward zero, so a Lua value of 1.8 sets level 1; a non-number at
			// slot 1 makes luaL_checknumber raise a Lua error before the setter runs.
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
			// The wrapper checks no range for the level; whatever int results from the cast is
			// passed on unchanged.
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
			// Same truncation as the level setters: 3.5 pixel lights becomes 3.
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
			// CheckObject raises a Lua error unless slot 1 holds a value ToLua maps to
			// QualityInfo, so the setter never receives an object of another type.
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
			// Same contract as the high tier: one QualityInfo argument at slot 1, nothing returned
			// to Lua.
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
			// Same contract as the high and medium tiers, storing the low tier's info.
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
			// The result is handed to Lua through PushObject, so Lua gets ToLua's object wrapping
			// rather than a plain table of values.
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
			// The enum crosses as its integer value, so Lua code compares the result against
			// numbers, not enum names.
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
			// Same integer conversion as GetPlayerQualityLevel, applied to the first level.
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
			// The short widens to int without loss before it is pushed as a Lua integer.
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
			// Int results are pushed as Lua integers, and each getter like this returns exactly
			// one value.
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
			// The bool crosses as a Lua boolean, so Lua can test it directly in an if.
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

	/// <summary>
	/// Property getters do no argument-count check; they ignore what is on the stack and push the
	/// field's current value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_mHighQuality(IntPtr L)
	{
		try
		{
			ToLua.PushObject(L, HardWareQuality.mHighQuality);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_mHighQuality(IntPtr L)
	{
		try
		{
			// The new value is read from slot 2, and slot 1 is not read; a value that is not a
			// QualityInfo raises a Lua error, and the field keeps its old value.
			HardWareQuality.QualityInfo arg0 = (HardWareQuality.QualityInfo)ToLua.CheckObject(L, 2, typeof(HardWareQuality.QualityInfo));
			HardWareQuality.mHighQuality = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_mMediumQuality(IntPtr L)
	{
		try
		{
			ToLua.PushObject(L, HardWareQuality.mMediumQuality);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_mMediumQuality(IntPtr L)
	{
		try
		{
			HardWareQuality.QualityInfo arg0 = (HardWareQuality.QualityInfo)ToLua.CheckObject(L, 2, typeof(HardWareQuality.QualityInfo));
			HardWareQuality.mMediumQuality = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_mLowQuality(IntPtr L)
	{
		try
		{
			ToLua.PushObject(L, HardWareQuality.mLowQuality);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_mLowQuality(IntPtr L)
	{
		try
		{
			HardWareQuality.QualityInfo arg0 = (HardWareQuality.QualityInfo)ToLua.CheckObject(L, 2, typeof(HardWareQuality.QualityInfo));
			HardWareQuality.mLowQuality = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_deviceModel(IntPtr L)
	{
		try
		{
			// String fields go to Lua through lua_pushstring as plain Lua strings.
			LuaDLL.lua_pushstring(L, HardWareQuality.deviceModel);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_deviceModel(IntPtr L)
	{
		try
		{
			// CheckString reads slot 2; a value it cannot accept raises a Lua error before the
			// field is written.
			string arg0 = ToLua.CheckString(L, 2);
			HardWareQuality.deviceModel = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_processorType(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushstring(L, HardWareQuality.processorType);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_processorType(IntPtr L)
	{
		try
		{
			string arg0 = ToLua.CheckString(L, 2);
			HardWareQuality.processorType = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_processorCount(IntPtr L)
	{
		try
		{
			// Integer fields are pushed as Lua integers.
			LuaDLL.lua_pushinteger(L, HardWareQuality.processorCount);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_processorCount(IntPtr L)
	{
		try
		{
			// The cast truncates, so assigning 4.5 from Lua stores 4.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			HardWareQuality.processorCount = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_cpuCores(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushinteger(L, HardWareQuality.cpuCores);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_cpuCores(IntPtr L)
	{
		try
		{
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			HardWareQuality.cpuCores = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_processorFreq(IntPtr L)
	{
		try
		{
			// The double is pushed as a Lua number with its fraction kept, unlike the integer
			// fields.
			LuaDLL.lua_pushnumber(L, HardWareQuality.processorFreq);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_processorFreq(IntPtr L)
	{
		try
		{
			// The setter keeps the full Lua number as a double, so no truncation happens here.
			double arg0 = (double)LuaDLL.luaL_checknumber(L, 2);
			HardWareQuality.processorFreq = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_systemMemorySize(IntPtr L)
	{
		try
		{
			// The memory size field crosses as a Lua integer in both directions.
			LuaDLL.lua_pushinteger(L, HardWareQuality.systemMemorySize);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_systemMemorySize(IntPtr L)
	{
		try
		{
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			HardWareQuality.systemMemorySize = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_graphicsDeviceVersion(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushstring(L, HardWareQuality.graphicsDeviceVersion);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_graphicsDeviceVersion(IntPtr L)
	{
		try
		{
			string arg0 = ToLua.CheckString(L, 2);
			HardWareQuality.graphicsDeviceVersion = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_graphicsDeviceName(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushstring(L, HardWareQuality.graphicsDeviceName);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_graphicsDeviceName(IntPtr L)
	{
		try
		{
			string arg0 = ToLua.CheckString(L, 2);
			HardWareQuality.graphicsDeviceName = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_graphicsMemorySize(IntPtr L)
	{
		try
		{
			// The graphics memory size crosses as a Lua integer in both directions; its setter
			// truncates a fractional value.
			LuaDLL.lua_pushinteger(L, HardWareQuality.graphicsMemorySize);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_graphicsMemorySize(IntPtr L)
	{
		try
		{
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			HardWareQuality.graphicsMemorySize = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_graphicsPixelFillrate(IntPtr L)
	{
		try
		{
			// The fill rate is likewise an integer property; assigning 1200.7 stores 1200.
			LuaDLL.lua_pushinteger(L, HardWareQuality.graphicsPixelFillrate);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_graphicsPixelFillrate(IntPtr L)
	{
		try
		{
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			HardWareQuality.graphicsPixelFillrate = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_supportImageEffects(IntPtr L)
	{
		try
		{
			// Boolean fields are pushed as Lua booleans.
			LuaDLL.lua_pushboolean(L, HardWareQuality.supportImageEffects);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_supportImageEffects(IntPtr L)
	{
		try
		{
			// luaL_checkboolean requires an actual Lua boolean at slot 2; a number or string there
			// raises a Lua error rather than being coerced.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			HardWareQuality.supportImageEffects = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_supportRenderTexture(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushboolean(L, HardWareQuality.supportRenderTexture);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_supportRenderTexture(IntPtr L)
	{
		try
		{
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			HardWareQuality.supportRenderTexture = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_supportStencilBuffer(IntPtr L)
	{
		try
		{
			// This field crosses as a Lua integer, not a boolean, in both the getter and the
			// setter.
			LuaDLL.lua_pushinteger(L, HardWareQuality.supportStencilBuffer);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_supportStencilBuffer(IntPtr L)
	{
		try
		{
			// The value at slot 2 is truncated to int before it is stored, as with the other
			// integer fields.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			HardWareQuality.supportStencilBuffer = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
