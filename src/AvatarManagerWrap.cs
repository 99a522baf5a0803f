/*
 * Exposes AvatarManager to Lua through tolua, with Register building the Lua class table and
 * binding each name to one of the static callbacks here. Each callback reads its arguments from
 * the Lua stack at L, calls the matching AvatarManager member, pushes any result and returns how
 * many values it pushed. Any exception is caught and turned into a Lua error by toluaL_exception,
 * so no managed exception crosses back into Lua. Register must run on the LuaState before scripts
 * use these names.
 */
using System;
using LuaInterface;

public class AvatarManagerWrap
{
	/// <summary>
	/// Cached once and handed back to Lua by GetClassType.
	/// </summary>
	private static Type classType = typeof(AvatarManager);

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateAvatarManager(IntPtr L)
	{
		int result;
		try
		{
			int num = LuaDLL.lua_gettop(L);
			// New accepts only an empty call, and any argument makes luaL_throw raise a Lua error.
			if (num == 0)
			{
				AvatarManager obj = new AvatarManager();
				ToLua.PushObject(L, obj);
				result = 1;
			}
			else
			{
				result = LuaDLL.luaL_throw(L, "invalid arguments to ctor method: AvatarManager.New");
			}
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		ToLua.Push(L, AvatarManagerWrap.classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetInstance(IntPtr L)
	{
		int result;
		try
		{
			// GetInstance takes no self, so Lua calls it with dot syntax, and any extra argument
			// fails this count check.
			ToLua.CheckArgsCount(L, 0);
			AvatarManager instance = AvatarManager.GetInstance();
			ToLua.PushObject(L, instance);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Clear(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			AvatarManager avatarManager = (AvatarManager)ToLua.CheckObject<AvatarManager>(L, 1);
			avatarManager.Clear();
			// Nothing is pushed, so the Lua call yields no values.
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int CreateAvatar(IntPtr L)
	{
		int result;
		try
		{
			int num = LuaDLL.lua_gettop(L);
			// The overload is chosen by stack size, which includes self. With six items
			// createWhenLodHidden is passed as false, and with seven it is read from slot 7, so
			// mgr:CreateAvatar(data, 3, 1, 1.5, true) counts 6 and takes the first branch.
			if (num == 6)
			{
				AvatarManager avatarManager = (AvatarManager)ToLua.CheckObject<AvatarManager>(L, 1);
				ModelData data = (ModelData)ToLua.CheckObject<ModelData>(L, 2);
				// luaL_checknumber yields a double, and the int cast truncates toward zero, so 2.9
				// becomes 2 and -2.9 becomes -2.
				int pos = (int)LuaDLL.luaL_checknumber(L, 3);
				int direction = (int)LuaDLL.luaL_checknumber(L, 4);
				float speed = (float)LuaDLL.luaL_checknumber(L, 5);
				bool stopAfterPalyed = LuaDLL.luaL_checkboolean(L, 6);
				MyAvatar o = avatarManager.CreateAvatar(data, pos, direction, speed, stopAfterPalyed, false);
				ToLua.PushObject(L, o);
				result = 1;
			}
			else if (num == 7)
			{
				AvatarManager avatarManager2 = (AvatarManager)ToLua.CheckObject<AvatarManager>(L, 1);
				ModelData data2 = (ModelData)ToLua.CheckObject<ModelData>(L, 2);
				int pos2 = (int)LuaDLL.luaL_checknumber(L, 3);
				int direction2 = (int)LuaDLL.luaL_checknumber(L, 4);
				float speed2 = (float)LuaDLL.luaL_checknumber(L, 5);
				bool stopAfterPalyed2 = LuaDLL.luaL_checkboolean(L, 6);
				bool createWhenLodHidden = LuaDLL.luaL_checkboolean(L, 7);
				MyAvatar o2 = avatarManager2.CreateAvatar(data2, pos2, direction2, speed2, stopAfterPalyed2, createWhenLodHidden);
				ToLua.PushObject(L, o2);
				result = 1;
			}
			else
			{
				// Any other count, such as 5, raises a Lua error naming the method.
				result = LuaDLL.luaL_throw(L, "invalid arguments to method: AvatarManager.CreateAvatar");
			}
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int DestroyAvatar(IntPtr L)
	{
		int result;
		try
		{
			// Slot 1 is self and slot 2 is the avatar to remove, and no value is returned.
			ToLua.CheckArgsCount(L, 2);
			AvatarManager avatarManager = (AvatarManager)ToLua.CheckObject<AvatarManager>(L, 1);
			MyAvatar avatar = (MyAvatar)ToLua.CheckObject<MyAvatar>(L, 2);
			avatarManager.DestroyAvatar(avatar);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	public static void Register(LuaState L)
	{
		// Singleton<AvatarManager> is named as the base type of the Lua class.
		L.BeginClass(typeof(AvatarManager), typeof(Singleton<AvatarManager>), null);
		L.RegFunction("GetInstance", new LuaCSFunction(AvatarManagerWrap.GetInstance));
		L.RegFunction("Clear", new LuaCSFunction(AvatarManagerWrap.Clear));
		L.RegFunction("CreateAvatar", new LuaCSFunction(AvatarManagerWrap.CreateAvatar));
		L.RegFunction("DestroyAvatar", new LuaCSFunction(AvatarManagerWrap.DestroyAvatar));
		L.RegFunction("New", new LuaCSFunction(AvatarManagerWrap._CreateAvatarManager));
		// String conversion is handled by ToLua.op_ToString rather than a wrapper-specific
		// function.
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		L.RegFunction("GetClassType", new LuaCSFunction(AvatarManagerWrap.GetClassType));
		L.EndClass();
	}
}
