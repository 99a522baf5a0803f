// Lua binding for soundManager (ToLua-style wrap).
using System;
using LuaInterface;
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Exposes soundManager to Lua: Register builds a Lua class table whose base is
/// Singleton&lt;soundManager&gt; and binds each Lua name to a static callback in this class. Each
/// callback reads its arguments off the Lua stack, checks their count and types, and calls the
/// soundManager method with the same name. New calls the constructor instead. With a colon call,
/// the soundManager itself is at index 1. Each callback returns how many values it pushed back, and
/// C# exceptions become Lua errors instead of escaping into native code. Register has to run
/// against a LuaState before any Lua script uses soundManager.
/// </summary>
public class soundManagerWrap
{
	public static void Register(LuaState L)
	{
		// Passing Singleton<soundManager> as the base lets a Lua lookup that misses on this table
		// fall through to the base class's binding.
		L.BeginClass(typeof(soundManager), typeof(Singleton<soundManager>));
		// Lua's soundManager.New() comes here, while GetInstance below is the other way for a
		// script to get an object.
		L.RegFunction("New", _CreatesoundManager);
		L.RegFunction("GetInstance", GetInstance);
		L.RegFunction("SetBGMusicVolume", SetBGMusicVolume);
		L.RegFunction("SetSoundVolume", SetSoundVolume);
		L.RegFunction("StopBgSound", StopBgSound);
		L.RegFunction("StopAllSound", StopAllSound);
		L.RegFunction("PauseAllSound", PauseAllSound);
		L.RegFunction("ResumeAllSound", ResumeAllSound);
		L.RegFunction("CleanupCache", CleanupCache);
		L.RegFunction("SwitchSound", SwitchSound);
		L.RegFunction("SwitchMusic", SwitchMusic);
		L.RegFunction("PlayUISound", PlayUISound);
		L.RegFunction("PauseUISound", PauseUISound);
		L.RegFunction("StopUISound", StopUISound);
		L.RegFunction("PlayBGMusic", PlayBGMusic);
		L.RegFunction("PauseBGMusic", PauseBGMusic);
		L.RegFunction("StopBGMusic", StopBGMusic);
		L.RegFunction("ResumeBGMusic", ResumeBGMusic);
		L.RegFunction("PlayObjectSound", PlayObjectSound);
		L.RegFunction("StopObjectSound", StopObjectSound);
		L.RegFunction("PauseObjectSound", PauseObjectSound);
		L.RegFunction("ResumeObjectSound", ResumeObjectSound);
		L.RegFunction("UnLoadSoundCache", UnLoadSoundCache);
		L.RegFunction("Play3DSound", Play3DSound);
		L.RegFunction("CleanAll3DSound", CleanAll3DSound);
		// This makes Lua's tostring(obj) use the object's C# ToString through ToLua.
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}

	/// <summary>
	/// The MonoPInvokeCallback attribute lets AOT builds such as IL2CPP call this static method
	/// from native Lua. Every callback here returns the number of results it left on the stack.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreatesoundManager(IntPtr L)
	{
		try
		{
			// lua_gettop gives the number of arguments Lua passed. New accepts only zero, so
			// soundManager.New() builds an object with new rather than through GetInstance, and
			// any argument ends in a Lua error.
			int count = LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				soundManager obj = new soundManager();
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: soundManager.New");
			}
		}
		catch (Exception e)
		{
			// Converting the exception to a Lua error here keeps it from unwinding across the
			// native Lua frames.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetInstance(IntPtr L)
	{
		try
		{
			// GetInstance is called as a plain function with no receiver, so exactly zero
			// arguments are required.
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
			// The count includes the receiver: mgr:SetBGMusicVolume(0.5) pushes mgr and 0.5, so
			// two are expected. A dot call that leaves out mgr fails this check.
			ToLua.CheckArgsCount(L, 2);
			// CheckObject raises a Lua error if index 1 is not a soundManager, so obj is the
			// instance the call was made on.
			soundManager obj = (soundManager)ToLua.CheckObject(L, 1, typeof(soundManager));
			// Lua numbers arrive as double and are narrowed to float here. A value that is not a
			// number raises a Lua error.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.SetBGMusicVolume(arg0);
			// Returning zero means nothing is handed back to Lua.
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetSoundVolume(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			soundManager obj = (soundManager)ToLua.CheckObject(L, 1, typeof(soundManager));
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.SetSoundVolume(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int StopBgSound(IntPtr L)
	{
		try
		{
			// Methods with no C# parameters still need one Lua argument, the receiver itself.
			ToLua.CheckArgsCount(L, 1);
			soundManager obj = (soundManager)ToLua.CheckObject(L, 1, typeof(soundManager));
			obj.StopBgSound();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int StopAllSound(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			soundManager obj = (soundManager)ToLua.CheckObject(L, 1, typeof(soundManager));
			obj.StopAllSound();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int PauseAllSound(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			soundManager obj = (soundManager)ToLua.CheckObject(L, 1, typeof(soundManager));
			obj.PauseAllSound();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ResumeAllSound(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			soundManager obj = (soundManager)ToLua.CheckObject(L, 1, typeof(soundManager));
			obj.ResumeAllSound();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CleanupCache(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			soundManager obj = (soundManager)ToLua.CheckObject(L, 1, typeof(soundManager));
			// CleanupCache and UnLoadSoundCache, further down, are separate soundManager methods,
			// each reached only through its own Lua name.
			obj.CleanupCache();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SwitchSound(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			soundManager obj = (soundManager)ToLua.CheckObject(L, 1, typeof(soundManager));
			// The switch flag is read as a Lua boolean from index 2.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.SwitchSound(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SwitchMusic(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			soundManager obj = (soundManager)ToLua.CheckObject(L, 1, typeof(soundManager));
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.SwitchMusic(arg0);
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
			// PlayUISound has two C# overloads, and the argument count picks between them. Three
			// values (receiver, name, flag) go to the two-parameter form, and four add an int.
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
				// The cast truncates toward zero, so 2.9 from Lua becomes 2 and -1.5 becomes -1.
				int arg2 = (int)LuaDLL.luaL_checknumber(L, 4);
				obj.PlayUISound(arg0, arg1, arg2);
				return 0;
			}
			else
			{
				// Any other count, such as a call with only a name, is rejected instead of being
				// filled with defaults.
				return LuaDLL.luaL_throw(L, "invalid arguments to method: soundManager.PlayUISound");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int PauseUISound(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			soundManager obj = (soundManager)ToLua.CheckObject(L, 1, typeof(soundManager));
			// The int argument is truncated from the Lua number the same way as in PlayUISound.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.PauseUISound(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int StopUISound(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			soundManager obj = (soundManager)ToLua.CheckObject(L, 1, typeof(soundManager));
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.StopUISound(arg0);
			return 0;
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
			// Three values are expected: the receiver, the music name and a boolean.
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
	static int PauseBGMusic(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			soundManager obj = (soundManager)ToLua.CheckObject(L, 1, typeof(soundManager));
			obj.PauseBGMusic();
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

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ResumeBGMusic(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			soundManager obj = (soundManager)ToLua.CheckObject(L, 1, typeof(soundManager));
			obj.ResumeBGMusic();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int PlayObjectSound(IntPtr L)
	{
		try
		{
			// Four values are expected: the receiver, the GameObject, a name and a boolean.
			// CheckObject raises an error if index 2 is not a GameObject.
			ToLua.CheckArgsCount(L, 4);
			soundManager obj = (soundManager)ToLua.CheckObject(L, 1, typeof(soundManager));
			GameObject arg0 = (GameObject)ToLua.CheckObject(L, 2, typeof(GameObject));
			string arg1 = ToLua.CheckString(L, 3);
			bool arg2 = LuaDLL.luaL_checkboolean(L, 4);
			obj.PlayObjectSound(arg0, arg1, arg2);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int StopObjectSound(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			soundManager obj = (soundManager)ToLua.CheckObject(L, 1, typeof(soundManager));
			// Stop, pause and resume for object sounds each take the GameObject as their only
			// value after the receiver.
			GameObject arg0 = (GameObject)ToLua.CheckObject(L, 2, typeof(GameObject));
			obj.StopObjectSound(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int PauseObjectSound(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			soundManager obj = (soundManager)ToLua.CheckObject(L, 1, typeof(soundManager));
			GameObject arg0 = (GameObject)ToLua.CheckObject(L, 2, typeof(GameObject));
			obj.PauseObjectSound(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ResumeObjectSound(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			soundManager obj = (soundManager)ToLua.CheckObject(L, 1, typeof(soundManager));
			GameObject arg0 = (GameObject)ToLua.CheckObject(L, 2, typeof(GameObject));
			obj.ResumeObjectSound(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UnLoadSoundCache(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			soundManager obj = (soundManager)ToLua.CheckObject(L, 1, typeof(soundManager));
			obj.UnLoadSoundCache();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Play3DSound(IntPtr L)
	{
		try
		{
			// Five values are expected: the receiver, the name, a position, then two numbers.
			ToLua.CheckArgsCount(L, 5);
			soundManager obj = (soundManager)ToLua.CheckObject(L, 1, typeof(soundManager));
			string arg0 = ToLua.CheckString(L, 2);
			// The position at index 3 is read with ToVector3 rather than a Check call, unlike the
			// other arguments in this method.
			Vector3 arg1 = ToLua.ToVector3(L, 3);
			float arg2 = (float)LuaDLL.luaL_checknumber(L, 4);
			float arg3 = (float)LuaDLL.luaL_checknumber(L, 5);
			obj.Play3DSound(arg0, arg1, arg2, arg3);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CleanAll3DSound(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			soundManager obj = (soundManager)ToLua.CheckObject(L, 1, typeof(soundManager));
			// Like the other forwards with no parameters, this one needs only the receiver on the
			// stack.
			obj.CleanAll3DSound();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
