/*
 * Exposes UILib.RawImage to Lua with UnityEngine.UI.RawImage as its base type. It adds a
 * read-write autoNativeSize boolean beside equality, string conversion and GetClassType. The
 * getter and setter each read the component from stack slot 1, and the setter also reads the new
 * value from slot 2.
 */
using System;
using LuaInterface;

public class UILib_RawImageWrap
{
	public UILib_RawImageWrap()
	{
	}

	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UILib.RawImage), typeof(UnityEngine.UI.RawImage));
		L.RegFunction("__eq", new LuaCSFunction(UILib_RawImageWrap.op_Equality));
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		L.RegVar("autoNativeSize", new LuaCSFunction(UILib_RawImageWrap.get_autoNativeSize), new LuaCSFunction(UILib_RawImageWrap.set_autoNativeSize));
		L.RegFunction("GetClassType", new LuaCSFunction(UILib_RawImageWrap.GetClassType));
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		ToLua.Push(L, UILib_RawImageWrap.classType);
		return 1;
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
			// Unity's overloaded == makes a destroyed image compare equal to nil.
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
	private static int get_autoNativeSize(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			o = ToLua.ToObject(L, 1);
			// ToObject is used here rather than CheckObject, so a wrong or missing target surfaces
			// as a cast or null-reference exception. The catch handles it with the nil-index
			// message.
			UILib.RawImage rawImage = (UILib.RawImage)o;
			bool autoNativeSize = rawImage.autoNativeSize;
			LuaDLL.lua_pushboolean(L, autoNativeSize);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, o, "attempt to index autoNativeSize on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_autoNativeSize(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			o = ToLua.ToObject(L, 1);
			UILib.RawImage rawImage = (UILib.RawImage)o;
			// luaL_checkboolean rejects a second argument that is not a boolean.
			bool autoNativeSize = LuaDLL.luaL_checkboolean(L, 2);
			rawImage.autoNativeSize = autoNativeSize;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, o, "attempt to index autoNativeSize on a nil value");
		}
		return result;
	}

	private static Type classType = typeof(UILib.RawImage);
}
