// Lua binding for UnityEngine.UI.RawImage (ToLua-style wrap).
using System;
using LuaInterface;

public class UnityEngine_UI_RawImageWrap
{
	public static void Register(LuaState L)
	{
		// Registers equality, tostring and texture. MaskableGraphic is named as the base, tying
		// this class to that type's registration for inherited lookups.
		L.BeginClass(typeof(UnityEngine.UI.RawImage), typeof(UnityEngine.UI.MaskableGraphic));
		L.RegFunction("__eq", op_Equality);
		L.RegVar("texture", get_texture, set_texture);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int op_Equality(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UnityEngine.Object arg0 = (UnityEngine.Object)ToLua.ToObject(L, 1);
			// The casts make == use Unity's comparison, so a destroyed RawImage compares equal to
			// nil.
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

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_texture(IntPtr L)
	{
		object o = null;

		try
		{
			// Self is read with ToObject and a cast, with no type check, so a nil or wrong-typed
			// self throws inside the try and is reported with the texture message.
			o = ToLua.ToObject(L, 1);
			UnityEngine.UI.RawImage obj = (UnityEngine.UI.RawImage)o;
			UnityEngine.Texture ret = obj.texture;
			// A RawImage with no texture yields null here, and that null is pushed as the result.
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index texture on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_texture(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnityEngine.UI.RawImage obj = (UnityEngine.UI.RawImage)o;
			// Unlike self, the assigned value is checked with CheckObject to be a Texture before
			// it replaces the current one.
			UnityEngine.Texture arg0 = (UnityEngine.Texture)ToLua.CheckObject(L, 2, typeof(UnityEngine.Texture));
			obj.texture = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index texture on a nil value");
		}
	}
}
