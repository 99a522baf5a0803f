// Lua binding for SoundRecorder (ToLua-style wrap).
using System;
using LuaInterface;
using UnityEngine;
using System.IO;

/// <summary>
/// Registers SoundRecorder with base Singleton&lt;SoundRecorder&gt;. It exposes recording calls,
/// two callbacks named as native entry points, and two static LuaFunction fields that Lua can read
/// and assign.
/// </summary>
public class SoundRecorderWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(SoundRecorder), typeof(Singleton<SoundRecorder>));
		L.RegFunction("New", _CreateSoundRecorder);
		L.RegFunction("GetInstance", GetInstance);
		L.RegFunction("StartRecord", StartRecord);
		L.RegFunction("StopRecord", StopRecord);
		L.RegFunction("PlayRecord", PlayRecord);
		L.RegFunction("EndRecord", EndRecord);
		L.RegFunction("RemoveRecord", RemoveRecord);
		L.RegFunction("MoveRecord", MoveRecord);
		L.RegFunction("nativeOnRecordFinish", nativeOnRecordFinish);
		L.RegFunction("nativeOnVolumeChanged", nativeOnVolumeChanged);
		L.RegVar("m_record_finish_handler", get_m_record_finish_handler, set_m_record_finish_handler);
		L.RegVar("m_volume_change_handler", get_m_volume_change_handler, set_m_volume_change_handler);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}

	/// <summary>
	/// With zero arguments it constructs a new SoundRecorder and pushes it; any other count raises
	/// the ctor error.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateSoundRecorder(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				SoundRecorder obj = new SoundRecorder();
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: SoundRecorder.New");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Static accessor with no arguments; the SoundRecorder it returns is pushed as one value.
	/// </summary>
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

	/// <summary>
	/// Takes the receiver and two Lua functions, both required to be functions by CheckLuaFunction.
	/// The bool that StartRecord returns is pushed as the single result.
	/// </summary>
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

	/// <summary>
	/// Receiver only; StopRecord's bool result goes back to Lua via lua_pushboolean.
	/// </summary>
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

	/// <summary>
	/// Takes the receiver and one string, which is passed to PlayRecord; nothing is returned to
	/// Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int PlayRecord(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			SoundRecorder obj = (SoundRecorder)ToLua.CheckObject(L, 1, typeof(SoundRecorder));
			string arg0 = ToLua.CheckString(L, 2);
			obj.PlayRecord(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int EndRecord(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			SoundRecorder obj = (SoundRecorder)ToLua.CheckObject(L, 1, typeof(SoundRecorder));
			// Receiver only, and no result; EndRecord is called with no arguments.
			obj.EndRecord();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Same layout as PlayRecord: the receiver plus one string, no result pushed.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RemoveRecord(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			SoundRecorder obj = (SoundRecorder)ToLua.CheckObject(L, 1, typeof(SoundRecorder));
			string arg0 = ToLua.CheckString(L, 2);
			obj.RemoveRecord(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Two strings follow the receiver and are passed to MoveRecord in stack order, argument 2
	/// first and argument 3 second.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int MoveRecord(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			SoundRecorder obj = (SoundRecorder)ToLua.CheckObject(L, 1, typeof(SoundRecorder));
			string arg0 = ToLua.CheckString(L, 2);
			string arg1 = ToLua.CheckString(L, 3);
			obj.MoveRecord(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Exposed to Lua as an ordinary instance method taking one string, so Lua can invoke the same
	/// entry point the name marks as native.
	/// </summary>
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

	/// <summary>
	/// Same signature as nativeOnRecordFinish: the receiver plus one string, nothing returned.
	/// </summary>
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

	/// <summary>
	/// m_record_finish_handler is static on SoundRecorder, so the getter reads it from the type and
	/// ignores any object on the stack.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_m_record_finish_handler(IntPtr L)
	{
		try
		{
			ToLua.PushObject(L, SoundRecorder.m_record_finish_handler);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// For this static variable, the value being assigned is read from stack index 2 and must be a
	/// Lua function. The assignment replaces whatever handler was stored before.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_m_record_finish_handler(IntPtr L)
	{
		try
		{
			LuaFunction arg0 = ToLua.CheckLuaFunction(L, 2);
			SoundRecorder.m_record_finish_handler = arg0;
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
			// Pushes the stored static handler object back to Lua as one value.
			ToLua.PushObject(L, SoundRecorder.m_volume_change_handler);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// The stored handler is replaced by the Lua function at index 2; CheckLuaFunction raises a Lua
	/// error for other types.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_m_volume_change_handler(IntPtr L)
	{
		try
		{
			LuaFunction arg0 = ToLua.CheckLuaFunction(L, 2);
			SoundRecorder.m_volume_change_handler = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
