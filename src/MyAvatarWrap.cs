// Lua binding for MyAvatar (ToLua-style wrap).
using System;
using LuaInterface;
using UnityEngine;

/// <summary>
/// Exposes MyAvatar to Lua scripts. Each static callback reads its arguments from the Lua stack,
/// calls the matching MyAvatar member, and returns how many values it pushed back.
/// </summary>
public class MyAvatarWrap
{
	/// <summary>
	/// The strings passed to RegFunction are the names Lua code calls. "New" maps to the
	/// constructor. "__tostring" uses ToLua's generic conversion, so printing an avatar in Lua goes
	/// through op_ToString.
	/// </summary>
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(MyAvatar), typeof(object));
		L.RegFunction("New", _CreateMyAvatar);
		L.RegFunction("DestroyFromMgr", DestroyFromMgr);
		L.RegFunction("Destroy", Destroy);
		L.RegFunction("Clear", Clear);
		L.RegFunction("SetUiSprite", SetUiSprite);
		L.RegFunction("SetBoxColliderInfo", SetBoxColliderInfo);
		L.RegFunction("GetEventListener", GetEventListener);
		L.RegFunction("OnPress", OnPress);
		L.RegFunction("OnDrag", OnDrag);
		L.RegFunction("SetAvatarAnimation", SetAvatarAnimation);
		L.RegFunction("RefreshAvatar", RefreshAvatar);
		L.RegFunction("SetCameraPosition", SetCameraPosition);
		L.RegFunction("SetCameraArg", SetCameraArg);
		L.RegFunction("GetCamera", GetCamera);
		L.RegFunction("SetActive", SetActive);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}

	/// <summary>
	/// Lua calls these methods through a native function pointer. The MonoPInvokeCallback attribute
	/// lets ahead-of-time compiled builds produce an entry point for that.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateMyAvatar(IntPtr L)
	{
		try
		{
			// The stack top gives the number of arguments Lua passed. The constructor takes no
			// self, so all seven slots are constructor arguments.
			int count = LuaDLL.lua_gettop(L);

			// Only exactly seven arguments are accepted. Any other count raises a Lua error naming
			// MyAvatar.New instead of building an avatar.
			if (count == 7)
			{
				ModelData arg0 = (ModelData)ToLua.CheckObject(L, 1, typeof(ModelData));
				Vector3 arg1 = ToLua.ToVector3(L, 2);
				// Lua numbers arrive as doubles and the cast truncates toward zero, so 3.9 becomes
				// 3 and -1.5 becomes -1.
				int arg2 = (int)LuaDLL.luaL_checknumber(L, 3);
				int arg3 = (int)LuaDLL.luaL_checknumber(L, 4);
				float arg4 = (float)LuaDLL.luaL_checknumber(L, 5);
				bool arg5 = LuaDLL.luaL_checkboolean(L, 6);
				bool arg6 = LuaDLL.luaL_checkboolean(L, 7);
				MyAvatar obj = new MyAvatar(arg0, arg1, arg2, arg3, arg4, arg5, arg6);
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: MyAvatar.New");
			}
		}
		catch (Exception e)
		{
			// Exceptions from argument checks or from MyAvatar itself are turned into a Lua error
			// here rather than being allowed past the native boundary.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DestroyFromMgr(IntPtr L)
	{
		try
		{
			// Slot 1 is the instance, because Lua's colon call passes self first. A count of 1
			// therefore means the method takes no further arguments.
			ToLua.CheckArgsCount(L, 1);
			MyAvatar obj = (MyAvatar)ToLua.CheckObject(L, 1, typeof(MyAvatar));
			obj.DestroyFromMgr();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Destroy(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			MyAvatar obj = (MyAvatar)ToLua.CheckObject(L, 1, typeof(MyAvatar));
			obj.Destroy();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Clear(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			MyAvatar obj = (MyAvatar)ToLua.CheckObject(L, 1, typeof(MyAvatar));
			obj.Clear();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetUiSprite(IntPtr L)
	{
		try
		{
			// Three slots means self plus the image and the flag.
			ToLua.CheckArgsCount(L, 3);
			MyAvatar obj = (MyAvatar)ToLua.CheckObject(L, 1, typeof(MyAvatar));
			UILib.RawImage arg0 = (UILib.RawImage)ToLua.CheckObject(L, 2, typeof(UILib.RawImage));
			bool arg1 = LuaDLL.luaL_checkboolean(L, 3);
			// The returned atlas becomes the single Lua result, hence the return value of 1.
			UIAtlas o = obj.SetUiSprite(arg0, arg1);
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetBoxColliderInfo(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			MyAvatar obj = (MyAvatar)ToLua.CheckObject(L, 1, typeof(MyAvatar));
			Vector3 arg0 = ToLua.ToVector3(L, 2);
			// Both vectors are read from Lua tables or vectors in slots 2 and 3, in the order
			// SetBoxColliderInfo takes them.
			Vector3 arg1 = ToLua.ToVector3(L, 3);
			obj.SetBoxColliderInfo(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetEventListener(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			MyAvatar obj = (MyAvatar)ToLua.CheckObject(L, 1, typeof(MyAvatar));
			UIEventListener o = obj.GetEventListener();
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnPress(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			MyAvatar obj = (MyAvatar)ToLua.CheckObject(L, 1, typeof(MyAvatar));
			// OnPress and OnDrag mirror UI event handlers, so Lua can forward press and drag input
			// to the avatar.
			GameObject arg0 = (GameObject)ToLua.CheckObject(L, 2, typeof(GameObject));
			bool arg1 = LuaDLL.luaL_checkboolean(L, 3);
			obj.OnPress(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnDrag(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			MyAvatar obj = (MyAvatar)ToLua.CheckObject(L, 1, typeof(MyAvatar));
			GameObject arg0 = (GameObject)ToLua.CheckObject(L, 2, typeof(GameObject));
			Vector2 arg1 = ToLua.ToVector2(L, 3);
			obj.OnDrag(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetAvatarAnimation(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			MyAvatar obj = (MyAvatar)ToLua.CheckObject(L, 1, typeof(MyAvatar));
			string arg0 = ToLua.CheckString(L, 2);
			// The enum cast does no range check. A number that matches no WrapMode member is
			// passed through as that raw integer, and 2.7 truncates to 2.
			WrapMode arg1 = (WrapMode)(int)LuaDLL.luaL_checknumber(L, 3);
			bool o = obj.SetAvatarAnimation(arg0, arg1);
			// The bool result is pushed as a Lua boolean, so scripts can branch on it directly.
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RefreshAvatar(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			MyAvatar obj = (MyAvatar)ToLua.CheckObject(L, 1, typeof(MyAvatar));
			bool o = obj.RefreshAvatar();
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetCameraPosition(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			MyAvatar obj = (MyAvatar)ToLua.CheckObject(L, 1, typeof(MyAvatar));
			Vector3 arg0 = ToLua.ToVector3(L, 2);
			obj.SetCameraPosition(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetCameraArg(IntPtr L)
	{
		try
		{
			// Four slots: self, two vectors and a float, in the order SetCameraArg takes them.
			ToLua.CheckArgsCount(L, 4);
			MyAvatar obj = (MyAvatar)ToLua.CheckObject(L, 1, typeof(MyAvatar));
			Vector3 arg0 = ToLua.ToVector3(L, 2);
			Vector3 arg1 = ToLua.ToVector3(L, 3);
			float arg2 = (float)LuaDLL.luaL_checknumber(L, 4);
			obj.SetCameraArg(arg0, arg1, arg2);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetCamera(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			MyAvatar obj = (MyAvatar)ToLua.CheckObject(L, 1, typeof(MyAvatar));
			Camera o = obj.GetCamera();
			// The camera is pushed as a userdata, so Lua can call Camera members on it.
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetActive(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			MyAvatar obj = (MyAvatar)ToLua.CheckObject(L, 1, typeof(MyAvatar));
			// The flag must be a Lua boolean in slot 2.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.SetActive(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
