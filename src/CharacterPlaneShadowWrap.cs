// Lua binding for CharacterPlaneShadow (ToLua-style wrap).
using System;
using LuaInterface;
using UnityEngine;
using UnityEngine.Rendering;

public class CharacterPlaneShadowWrap
{
	/// <summary>
	/// Exposes CharacterPlaneShadow to Lua: three static functions, two instance methods, two
	/// static fields and one instance field, all registered between BeginClass and EndClass with
	/// MonoBehaviour as the Lua base.
	/// </summary>
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(CharacterPlaneShadow), typeof(UnityEngine.MonoBehaviour));
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("CreatePlaneShadow", CreatePlaneShadow);
		L.RegFunction("GetPlaneShadowCamera", GetPlaneShadowCamera);
		L.RegFunction("OpenPlaneShadow", OpenPlaneShadow);
		L.RegFunction("ResetLightColor", ResetLightColor);
		L.RegFunction("HandlePlaneShadowCamForPostEffect", HandlePlaneShadowCamForPostEffect);
		L.RegVar("PlaneShadowCam", get_PlaneShadowCam, set_PlaneShadowCam);
		L.RegVar("mLightDir", get_mLightDir, set_mLightDir);
		L.RegVar("OpenHandlePostEffect", get_OpenHandlePostEffect, set_OpenHandlePostEffect);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}

	/// <summary>
	/// Lua __eq handler using UnityEngine.Object's overloaded ==, so a destroyed component and a
	/// null compare equal instead of being checked by reference.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int op_Equality(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UnityEngine.Object arg0 = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)ToLua.ToObject(L, 2);
			bool o = arg0 == arg1;
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Static factory reached as CharacterPlaneShadow.CreatePlaneShadow(); it accepts no Lua
	/// arguments and pushes whatever instance the C# method returns.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CreatePlaneShadow(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			CharacterPlaneShadow o = CharacterPlaneShadow.CreatePlaneShadow();
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Static accessor with no arguments; the camera returned by the C# method is pushed as
	/// userdata.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetPlaneShadowCamera(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			Camera o = CharacterPlaneShadow.GetPlaneShadowCamera();
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OpenPlaneShadow(IntPtr L)
	{
		try
		{
			// Six stack slots are required: the instance at index 1 and five arguments, e.g.
			// shadow:OpenPlaneShadow(true, color, dir, 2, model) supplies exactly six.
			ToLua.CheckArgsCount(L, 6);
			CharacterPlaneShadow obj = (CharacterPlaneShadow)ToLua.CheckObject(L, 1, typeof(CharacterPlaneShadow));
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			Color arg1 = ToLua.ToColor(L, 3);
			Vector4 arg2 = ToLua.ToVector4(L, 4);
			// The Lua number is cast to int, which drops the fraction toward zero, so 2.9 reaches
			// OpenPlaneShadow as 2.
			int arg3 = (int)LuaDLL.luaL_checknumber(L, 5);
			ModelData arg4 = (ModelData)ToLua.CheckObject(L, 6, typeof(ModelData));
			bool o = obj.OpenPlaneShadow(arg0, arg1, arg2, arg3, arg4);
			// The single boolean result of OpenPlaneShadow is the one value handed back to Lua.
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ResetLightColor(IntPtr L)
	{
		try
		{
			// Receiver plus one boolean; ResetLightColor returns nothing, so the wrapper reports
			// zero results.
			ToLua.CheckArgsCount(L, 2);
			CharacterPlaneShadow obj = (CharacterPlaneShadow)ToLua.CheckObject(L, 1, typeof(CharacterPlaneShadow));
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.ResetLightColor(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int HandlePlaneShadowCamForPostEffect(IntPtr L)
	{
		try
		{
			// Static call with a single argument, which CheckObject verifies is a RenderTexture
			// before the C# method runs.
			ToLua.CheckArgsCount(L, 1);
			RenderTexture arg0 = (RenderTexture)ToLua.CheckObject(L, 1, typeof(RenderTexture));
			CharacterPlaneShadow.HandlePlaneShadowCamForPostEffect(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Getter for the static camera field; it reads nothing from the stack and pushes the current
	/// value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_PlaneShadowCam(IntPtr L)
	{
		try
		{
			ToLua.PushObject(L, CharacterPlaneShadow.PlaneShadowCam);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_PlaneShadowCam(IntPtr L)
	{
		try
		{
			// The new value sits at stack index 2; index 1 is the receiver slot of the assignment,
			// which a static field does not need.
			Camera arg0 = (Camera)ToLua.CheckObject(L, 2, typeof(Camera));
			CharacterPlaneShadow.PlaneShadowCam = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_mLightDir(IntPtr L)
	{
		object o = null;

		try
		{
			// ToObject reads without a type check; a nil receiver leaves obj null, the field
			// access then throws, and the handler below reports the nil-index message together
			// with o.
			o = ToLua.ToObject(L, 1);
			CharacterPlaneShadow obj = (CharacterPlaneShadow)o;
			// mLightDir is a Vector4 struct, so Lua receives a copy; changing it in Lua does not
			// change the component until the setter runs.
			Vector4 ret = obj.mLightDir;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index mLightDir on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_mLightDir(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			CharacterPlaneShadow obj = (CharacterPlaneShadow)o;
			// The Lua value at index 2 is converted to a Vector4 before the assignment, after the
			// receiver has been read from index 1.
			Vector4 arg0 = ToLua.ToVector4(L, 2);
			obj.mLightDir = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index mLightDir on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_OpenHandlePostEffect(IntPtr L)
	{
		try
		{
			// The static bool is pushed straight as a Lua boolean.
			LuaDLL.lua_pushboolean(L, CharacterPlaneShadow.OpenHandlePostEffect);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_OpenHandlePostEffect(IntPtr L)
	{
		try
		{
			// luaL_checkboolean requires an actual boolean at index 2; other Lua types raise an
			// argument error instead of being coerced.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			CharacterPlaneShadow.OpenHandlePostEffect = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
