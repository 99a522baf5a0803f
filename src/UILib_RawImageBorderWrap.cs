/*
 * Exposes UILib.RawImageBorder to Lua, registered with MonoBehaviour as its base rather than a UI
 * graphic type. It binds a static GetSprite helper, a read-write border property, equality and a
 * type query. The property accessors take the component from stack slot 1. The getter pushes its
 * Vector4 border, and the setter stores the Vector4 from slot 2.
 */
using System;
using LuaInterface;
using UnityEngine;

public class UILib_RawImageBorderWrap
{
	public UILib_RawImageBorderWrap()
	{
	}

	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UILib.RawImageBorder), typeof(MonoBehaviour));
		L.RegFunction("GetSprite", new LuaCSFunction(UILib_RawImageBorderWrap.GetSprite));
		L.RegFunction("__eq", new LuaCSFunction(UILib_RawImageBorderWrap.op_Equality));
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		L.RegVar("border", new LuaCSFunction(UILib_RawImageBorderWrap.get_border), new LuaCSFunction(UILib_RawImageBorderWrap.set_border));
		L.RegFunction("GetClassType", new LuaCSFunction(UILib_RawImageBorderWrap.GetClassType));
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		ToLua.Push(L, UILib_RawImageBorderWrap.classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetSprite(IntPtr L)
	{
		int result;
		try
		{
			// GetSprite is static. Lua calls it with a texture and a Vector4 border, and no
			// component instance is on the stack.
			ToLua.CheckArgsCount(L, 2);
			Texture tex = ToLua.CheckObject<Texture>(L, 1);
			Vector4 border = ToLua.ToVector4(L, 2);
			Sprite sprite = UILib.RawImageBorder.GetSprite(tex, border);
			// PushSealed is used because Sprite is a sealed type.
			ToLua.PushSealed(L, sprite);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int op_Equality(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UnityEngine.Object lhs = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object rhs = (UnityEngine.Object)ToLua.ToObject(L, 2);
			bool b = lhs == rhs;
			LuaDLL.lua_pushboolean(L, b);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_border(IntPtr L)
	{
		// o is declared outside the try so the catch can pass the target object along with the
		// nil-index message. If the target is nil or of another type, the cast or the field access
		// throws and control lands in the catch.
		object o = null;
		int result;
		try
		{
			o = ToLua.ToObject(L, 1);
			UILib.RawImageBorder rawImageBorder = (UILib.RawImageBorder)o;
			Vector4 border = rawImageBorder.border;
			ToLua.Push(L, border);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, o, "attempt to index border on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_border(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			o = ToLua.ToObject(L, 1);
			UILib.RawImageBorder rawImageBorder = (UILib.RawImageBorder)o;
			// The new value comes from stack slot 2 as a Vector4. The setter pushes nothing and
			// returns 0.
			Vector4 border = ToLua.ToVector4(L, 2);
			rawImageBorder.border = border;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, o, "attempt to index border on a nil value");
		}
		return result;
	}

	private static Type classType = typeof(UILib.RawImageBorder);
}
