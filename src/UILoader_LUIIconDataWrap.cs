/*
 * Exposes UILoader.LUIIconData to Lua through ToLua, with Clear, Contains and GetData, a
 * zero-argument constructor, and read and write access to the mIconDatas dictionary. The method
 * callbacks check the argument count and the receiver's type before calling into C#. The field
 * accessors fetch the receiver with ToObject and report a nil receiver from their catch. Each
 * callback returns the count of values it pushed.
 */
using System;
using LuaInterface;

public class UILoader_LUIIconDataWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UILoader.LUIIconData), typeof(System.Object));
		L.RegFunction("Clear", Clear);
		L.RegFunction("Contains", Contains);
		L.RegFunction("GetData", GetData);
		L.RegFunction("New", _CreateUILoader_LUIIconData);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.RegVar("mIconDatas", get_mIconDatas, set_mIconDatas);
		L.RegFunction("GetClassType", GetClassType);
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int _CreateUILoader_LUIIconData(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				UILoader.LUIIconData obj = new UILoader.LUIIconData();
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: UILoader.LUIIconData.New");
			}
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	static Type classType = typeof(UILoader.LUIIconData);

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		ToLua.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Clear(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			// CheckObject<T> confirms that argument 1 is an LUIIconData. The field accessors
			// instead cast whatever ToObject returns.
			UILoader.LUIIconData obj = (UILoader.LUIIconData)ToLua.CheckObject<UILoader.LUIIconData>(L, 1);
			obj.Clear();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Contains(IntPtr L)
	{
		try
		{
			// Exactly two stack values are expected: the receiver, as in a colon call, and the key
			// string.
			ToLua.CheckArgsCount(L, 2);
			UILoader.LUIIconData obj = (UILoader.LUIIconData)ToLua.CheckObject<UILoader.LUIIconData>(L, 1);
			System.String arg0 = ToLua.CheckString(L, 2);
			System.Boolean o = obj.Contains(arg0);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetData(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UILoader.LUIIconData obj = (UILoader.LUIIconData)ToLua.CheckObject<UILoader.LUIIconData>(L, 1);
			System.String arg0 = ToLua.CheckString(L, 2);
			UILoader.LUIResourceData o = obj.GetData(arg0);
			// The LUIResourceData that GetData returns is pushed to Lua as an object.
			ToLua.PushObject(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_mIconDatas(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UILoader.LUIIconData obj = (UILoader.LUIIconData)o;
			System.Collections.Generic.Dictionary<System.String,UILoader.LUIResourceData> ret = obj.mIconDatas;
			// PushSealed pushes a reference to the dictionary, so Lua code that indexes it works
			// on the same instance the C# object holds.
			ToLua.PushSealed(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index mIconDatas on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_mIconDatas(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UILoader.LUIIconData obj = (UILoader.LUIIconData)o;
			// Argument 2 must be a Dictionary<string, LUIResourceData> object. Anything else fails
			// CheckObject and becomes a Lua error.
			System.Collections.Generic.Dictionary<System.String,UILoader.LUIResourceData> arg0 = (System.Collections.Generic.Dictionary<System.String,UILoader.LUIResourceData>)ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.Dictionary<System.String,UILoader.LUIResourceData>));
			obj.mIconDatas = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index mIconDatas on a nil value");
		}
	}
}
