// Lua binding for UI.UIRichText.RichCacheElement (ToLua-style wrap).
using System;
using LuaInterface;
using UnityEngine;

public class UI_UIRichText_RichCacheElementWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UI.UIRichText.RichCacheElement), typeof(object));
		L.RegVar("gameObject", get_gameObject, set_gameObject);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_gameObject(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UI.UIRichText.RichCacheElement obj = (UI.UIRichText.RichCacheElement)o;
			GameObject ret = obj.gameObject;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index gameObject on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_gameObject(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UI.UIRichText.RichCacheElement obj = (UI.UIRichText.RichCacheElement)o;
			GameObject arg0 = (GameObject)ToLua.CheckObject(L, 2, typeof(GameObject));
			obj.gameObject = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index gameObject on a nil value");
		}
	}
}
