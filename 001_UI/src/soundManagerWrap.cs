// Lua binding for soundManager (ToLua-style wrap).
using System;
using LuaInterface;

public class soundManagerWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(soundManager), typeof(Singleton<soundManager>));
		L.RegFunction("GetInstance", GetInstance);
		L.RegFunction("SetBGMusicVolume", SetBGMusicVolume);
		L.RegFunction("PlayUISound", PlayUISound);
		L.RegFunction("PlayBGMusic", PlayBGMusic);
		L.RegFunction("StopBGMusic", StopBGMusic);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetInstance(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			soundManager o = soundManager.GetInstance();
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetBGMusicVolume(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			soundManager obj = (soundManager)ToLua.CheckObject(L, 1, typeof(soundManager));
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.SetBGMusicVolume(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int PlayUISound(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 3)
			{
				soundManager obj = (soundManager)ToLua.CheckObject(L, 1, typeof(soundManager));
				string arg0 = ToLua.CheckString(L, 2);
				bool arg1 = LuaDLL.luaL_checkboolean(L, 3);
				obj.PlayUISound(arg0, arg1);
				return 0;
			}
			else if (count == 4)
			{
				soundManager obj = (soundManager)ToLua.CheckObject(L, 1, typeof(soundManager));
				string arg0 = ToLua.CheckString(L, 2);
				bool arg1 = LuaDLL.luaL_checkboolean(L, 3);
				int arg2 = (int)LuaDLL.luaL_checknumber(L, 4);
				obj.PlayUISound(arg0, arg1, arg2);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: soundManager.PlayUISound");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int PlayBGMusic(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			soundManager obj = (soundManager)ToLua.CheckObject(L, 1, typeof(soundManager));
			string arg0 = ToLua.CheckString(L, 2);
			bool arg1 = LuaDLL.luaL_checkboolean(L, 3);
			obj.PlayBGMusic(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int StopBGMusic(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			soundManager obj = (soundManager)ToLua.CheckObject(L, 1, typeof(soundManager));
			obj.StopBGMusic();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
