// Lua binding for SoundRecorder (ToLua-style wrap).
using System;
using LuaInterface;

public class SoundRecorderWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(SoundRecorder), typeof(Singleton<SoundRecorder>));
		L.RegFunction("GetInstance", GetInstance);
		L.RegFunction("StartRecord", StartRecord);
		L.RegFunction("StopRecord", StopRecord);
		L.RegFunction("nativeOnRecordFinish", nativeOnRecordFinish);
		L.RegFunction("nativeOnVolumeChanged", nativeOnVolumeChanged);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetInstance(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			SoundRecorder o = SoundRecorder.GetInstance();
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int StartRecord(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			SoundRecorder obj = (SoundRecorder)ToLua.CheckObject(L, 1, typeof(SoundRecorder));
			LuaFunction arg0 = ToLua.CheckLuaFunction(L, 2);
			LuaFunction arg1 = ToLua.CheckLuaFunction(L, 3);
			bool o = obj.StartRecord(arg0, arg1);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int StopRecord(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			SoundRecorder obj = (SoundRecorder)ToLua.CheckObject(L, 1, typeof(SoundRecorder));
			bool o = obj.StopRecord();
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int nativeOnRecordFinish(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			SoundRecorder obj = (SoundRecorder)ToLua.CheckObject(L, 1, typeof(SoundRecorder));
			string arg0 = ToLua.CheckString(L, 2);
			obj.nativeOnRecordFinish(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int nativeOnVolumeChanged(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			SoundRecorder obj = (SoundRecorder)ToLua.CheckObject(L, 1, typeof(SoundRecorder));
			string arg0 = ToLua.CheckString(L, 2);
			obj.nativeOnVolumeChanged(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
