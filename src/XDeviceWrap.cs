// Lua binding for XDevice (ToLua-style wrap).
using System;
using LuaInterface;
using UnityEngine;
using System.IO;
using LitJson;
using GameClient;
using DG.Tweening;

/// <summary>
/// Static callbacks that expose XDevice to Lua. Most are device queries that push one value back;
/// the rest are actions that take a string from Lua and push nothing. Most callbacks take the
/// receiver as argument 1.
/// </summary>
public class XDeviceWrap
{
	public static void Register(LuaState L)
	{
		// Registering Singleton<XDevice> as the base type lets Lua look up members of that base
		// through its own registration.
		L.BeginClass(typeof(XDevice), typeof(Singleton<XDevice>));
		L.RegFunction("New", _CreateXDevice);
		L.RegFunction("GetInstance", GetInstance);
		L.RegFunction("getTargetPlatform", getTargetPlatform);
		L.RegFunction("getDeviceId", getDeviceId);
		L.RegFunction("GetUsedMemory", GetUsedMemory);
		L.RegFunction("getNativeHeapAllocateSize", getNativeHeapAllocateSize);
		L.RegFunction("getNativeHeapSize", getNativeHeapSize);
		L.RegFunction("getNativeHeapFreeSize", getNativeHeapFreeSize);
		L.RegFunction("isWifiConnected", isWifiConnected);
		L.RegFunction("is2GConnected", is2GConnected);
		L.RegFunction("is3GConnected", is3GConnected);
		L.RegFunction("is4GConnected", is4GConnected);
		L.RegFunction("jumpToLink", jumpToLink);
		L.RegFunction("getMacAddress", getMacAddress);
		L.RegFunction("getSdkVersion", getSdkVersion);
		L.RegFunction("getDeviceSystemInfo", getDeviceSystemInfo);
		L.RegFunction("getDeviceModel", getDeviceModel);
		L.RegFunction("getScreenSize", getScreenSize);
		L.RegFunction("getScreenPhysicsSize", getScreenPhysicsSize);
		L.RegFunction("getScreenInches", getScreenInches);
		L.RegFunction("getDPI", getDPI);
		L.RegFunction("getCachePath", getCachePath);
		L.RegFunction("getWritablePath", getWritablePath);
		L.RegFunction("IsFileExist", IsFileExist);
		L.RegFunction("GetPlatForm", GetPlatForm);
		L.RegFunction("GetPackageName", GetPackageName);
		L.RegFunction("GetLocalResVersion", GetLocalResVersion);
		L.RegFunction("GetResLevel", GetResLevel);
		L.RegFunction("GetManufacturer", GetManufacturer);
		L.RegFunction("CopyToClipBoard", CopyToClipBoard);
		L.RegFunction("GetTextFormClipBoard", GetTextFormClipBoard);
		L.RegFunction("GetBatteryLevel", GetBatteryLevel);
		L.RegFunction("PostUploadLog", PostUploadLog);
		L.RegFunction("OpenBowser", OpenBowser);
		L.RegFunction("UpdateLibrary", UpdateLibrary);
		L.RegFunction("Vibrate", Vibrate);
		L.RegFunction("IsIos512M", IsIos512M);
		L.RegFunction("CreateDictionary", CreateDictionary);
		L.RegFunction("ClearCache", ClearCache);
		L.RegFunction("RestartApp", RestartApp);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateXDevice(IntPtr L)
	{
		try
		{
			// Only a zero-argument XDevice.New() builds an instance; any other count raises a Lua
			// error.
			int count = LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				XDevice obj = new XDevice();
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: XDevice.New");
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
			// GetInstance is static and takes no arguments, so call it with a dot.
			XDevice o = XDevice.GetInstance();
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getTargetPlatform(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			// Platform is an enum and reaches Lua as its integer value, so Lua code compares
			// against numbers, not names.
			Platform o = XDevice.getTargetPlatform();
			LuaDLL.lua_pushinteger(L, (int)o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getDeviceId(IntPtr L)
	{
		try
		{
			// Receiver only, as in XDevice.GetInstance():getDeviceId().
			ToLua.CheckArgsCount(L, 1);
			XDevice obj = (XDevice)ToLua.CheckObject(L, 1, typeof(XDevice));
			string o = obj.getDeviceId();
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetUsedMemory(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			XDevice obj = (XDevice)ToLua.CheckObject(L, 1, typeof(XDevice));
			int o = obj.GetUsedMemory();
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getNativeHeapAllocateSize(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			XDevice obj = (XDevice)ToLua.CheckObject(L, 1, typeof(XDevice));
			// The float result is widened to a Lua number.
			float o = obj.getNativeHeapAllocateSize();
			LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getNativeHeapSize(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			XDevice obj = (XDevice)ToLua.CheckObject(L, 1, typeof(XDevice));
			float o = obj.getNativeHeapSize();
			LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getNativeHeapFreeSize(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			XDevice obj = (XDevice)ToLua.CheckObject(L, 1, typeof(XDevice));
			float o = obj.getNativeHeapFreeSize();
			LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int isWifiConnected(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			XDevice obj = (XDevice)ToLua.CheckObject(L, 1, typeof(XDevice));
			bool o = obj.isWifiConnected();
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int is2GConnected(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			XDevice obj = (XDevice)ToLua.CheckObject(L, 1, typeof(XDevice));
			// The is2G/3G/4G checks share this shape: the receiver in and a boolean out.
			bool o = obj.is2GConnected();
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int is3GConnected(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			XDevice obj = (XDevice)ToLua.CheckObject(L, 1, typeof(XDevice));
			bool o = obj.is3GConnected();
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int is4GConnected(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			XDevice obj = (XDevice)ToLua.CheckObject(L, 1, typeof(XDevice));
			bool o = obj.is4GConnected();
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int jumpToLink(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			XDevice obj = (XDevice)ToLua.CheckObject(L, 1, typeof(XDevice));
			// The link string comes from index 2; no result is pushed.
			string arg0 = ToLua.CheckString(L, 2);
			obj.jumpToLink(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getMacAddress(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			XDevice obj = (XDevice)ToLua.CheckObject(L, 1, typeof(XDevice));
			string o = obj.getMacAddress();
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getSdkVersion(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			XDevice obj = (XDevice)ToLua.CheckObject(L, 1, typeof(XDevice));
			string o = obj.getSdkVersion();
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getDeviceSystemInfo(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			XDevice obj = (XDevice)ToLua.CheckObject(L, 1, typeof(XDevice));
			string o = obj.getDeviceSystemInfo();
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getDeviceModel(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			XDevice obj = (XDevice)ToLua.CheckObject(L, 1, typeof(XDevice));
			string o = obj.getDeviceModel();
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getScreenSize(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			XDevice obj = (XDevice)ToLua.CheckObject(L, 1, typeof(XDevice));
			Vector2 o = obj.getScreenSize();
			// Vector2 is a struct, so Lua gets a copy of the value, and changes made on the Lua
			// side do not reach XDevice.
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getScreenPhysicsSize(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			XDevice obj = (XDevice)ToLua.CheckObject(L, 1, typeof(XDevice));
			Vector2 o = obj.getScreenPhysicsSize();
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getScreenInches(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			XDevice obj = (XDevice)ToLua.CheckObject(L, 1, typeof(XDevice));
			// The double result is pushed as it is.
			double o = obj.getScreenInches();
			LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getDPI(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			XDevice obj = (XDevice)ToLua.CheckObject(L, 1, typeof(XDevice));
			int o = obj.getDPI();
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getCachePath(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			XDevice obj = (XDevice)ToLua.CheckObject(L, 1, typeof(XDevice));
			string o = obj.getCachePath();
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getWritablePath(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			XDevice obj = (XDevice)ToLua.CheckObject(L, 1, typeof(XDevice));
			// This is the one query here that takes a string argument and returns a string.
			string arg0 = ToLua.CheckString(L, 2);
			string o = obj.getWritablePath(arg0);
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsFileExist(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			XDevice obj = (XDevice)ToLua.CheckObject(L, 1, typeof(XDevice));
			string arg0 = ToLua.CheckString(L, 2);
			// The path string comes from index 2, and the boolean result is pushed.
			bool o = obj.IsFileExist(arg0);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetPlatForm(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			XDevice obj = (XDevice)ToLua.CheckObject(L, 1, typeof(XDevice));
			string o = obj.GetPlatForm();
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetPackageName(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			XDevice obj = (XDevice)ToLua.CheckObject(L, 1, typeof(XDevice));
			string o = obj.GetPackageName();
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetLocalResVersion(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			XDevice obj = (XDevice)ToLua.CheckObject(L, 1, typeof(XDevice));
			// The int result is pushed as a Lua integer.
			int o = obj.GetLocalResVersion();
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetResLevel(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			XDevice obj = (XDevice)ToLua.CheckObject(L, 1, typeof(XDevice));
			int o = obj.GetResLevel();
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetManufacturer(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			XDevice obj = (XDevice)ToLua.CheckObject(L, 1, typeof(XDevice));
			string o = obj.GetManufacturer();
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CopyToClipBoard(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			XDevice obj = (XDevice)ToLua.CheckObject(L, 1, typeof(XDevice));
			// Takes the text at index 2 and pushes nothing back.
			string arg0 = ToLua.CheckString(L, 2);
			obj.CopyToClipBoard(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetTextFormClipBoard(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			XDevice obj = (XDevice)ToLua.CheckObject(L, 1, typeof(XDevice));
			// The string is read with the receiver as the only argument.
			string o = obj.GetTextFormClipBoard();
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetBatteryLevel(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			XDevice obj = (XDevice)ToLua.CheckObject(L, 1, typeof(XDevice));
			int o = obj.GetBatteryLevel();
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int PostUploadLog(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			XDevice obj = (XDevice)ToLua.CheckObject(L, 1, typeof(XDevice));
			string arg0 = ToLua.CheckString(L, 2);
			// The string at index 2 is passed straight to PostUploadLog, and nothing is pushed.
			obj.PostUploadLog(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OpenBowser(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			XDevice obj = (XDevice)ToLua.CheckObject(L, 1, typeof(XDevice));
			string arg0 = ToLua.CheckString(L, 2);
			// The string argument goes straight to OpenBowser without checks in the wrap.
			obj.OpenBowser(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UpdateLibrary(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			XDevice obj = (XDevice)ToLua.CheckObject(L, 1, typeof(XDevice));
			string arg0 = ToLua.CheckString(L, 2);
			// The string argument goes straight to UpdateLibrary, and nothing is pushed.
			obj.UpdateLibrary(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Vibrate(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			XDevice obj = (XDevice)ToLua.CheckObject(L, 1, typeof(XDevice));
			// Receiver only, with no value returned to Lua.
			obj.Vibrate();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsIos512M(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			XDevice obj = (XDevice)ToLua.CheckObject(L, 1, typeof(XDevice));
			bool o = obj.IsIos512M();
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CreateDictionary(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			XDevice obj = (XDevice)ToLua.CheckObject(L, 1, typeof(XDevice));
			string arg0 = ToLua.CheckString(L, 2);
			// Takes a string at index 2 and pushes the boolean that CreateDictionary returns.
			bool o = obj.CreateDictionary(arg0);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ClearCache(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			XDevice obj = (XDevice)ToLua.CheckObject(L, 1, typeof(XDevice));
			// Receiver only; the wrap pushes nothing after the call.
			obj.ClearCache();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RestartApp(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			XDevice obj = (XDevice)ToLua.CheckObject(L, 1, typeof(XDevice));
			// Returns 0 whatever RestartApp does, so Lua receives no values from this call.
			obj.RestartApp();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
