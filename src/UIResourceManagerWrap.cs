// Lua binding for UIResourceManager (ToLua-style wrap).
using System;
using LuaInterface;
using System.Collections.Generic;
using UnityEngine;
using System.Text;
using LitJson;
using System.IO;
using System.Linq;

public class UIResourceManagerWrap
{
	/// <summary>
	/// Calls must sit between BeginClass and EndClass to land on this class. RegFunction entries
	/// are called from Lua, and RegVar entries pair a getter with a setter for field-style access.
	/// The first five variables and instance are static members of UIResourceManager; the rest are
	/// read from the object passed as self.
	/// </summary>
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UIResourceManager), typeof(UnityEngine.MonoBehaviour));
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("PreLoadAtlas", PreLoadAtlas);
		L.RegFunction("ReleaseCachAtlas", ReleaseCachAtlas);
		L.RegVar("ResCacheTime", get_ResCacheTime, set_ResCacheTime);
		L.RegVar("IconCacheTime", get_IconCacheTime, set_IconCacheTime);
		L.RegVar("ForceUnloadCnt", get_ForceUnloadCnt, set_ForceUnloadCnt);
		L.RegVar("PreloadCachTime", get_PreloadCachTime, set_PreloadCachTime);
		L.RegVar("AtlasRemoveRepeatrate", get_AtlasRemoveRepeatrate, set_AtlasRemoveRepeatrate);
		L.RegVar("AtlasMaxCache", get_AtlasMaxCache, set_AtlasMaxCache);
		L.RegVar("loadPanelRefAtlas", get_loadPanelRefAtlas, set_loadPanelRefAtlas);
		L.RegVar("loadPanelRefIcon", get_loadPanelRefIcon, set_loadPanelRefIcon);
		L.RegVar("betterListTimeout", get_betterListTimeout, set_betterListTimeout);
		// A null setter makes instance read-only from Lua.
		L.RegVar("instance", get_instance, null);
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
			UnityEngine.Object arg1 = (UnityEngine.Object)ToLua.ToObject(L, 2);
			// This uses Unity's overloaded ==, so a destroyed manager compares equal to null. A
			// non-Object argument fails the cast and is reported through the catch.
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
	static int PreLoadAtlas(IntPtr L)
	{
		try
		{
			// Exactly two stack slots are expected: the manager as self, as a Lua colon call
			// passes it, and the atlas name. CheckObject and CheckString raise an error on a wrong
			// type instead of passing null on.
			ToLua.CheckArgsCount(L, 2);
			UIResourceManager obj = (UIResourceManager)ToLua.CheckObject(L, 1, typeof(UIResourceManager));
			string arg0 = ToLua.CheckString(L, 2);
			obj.PreLoadAtlas(arg0);
			// Returning 0 tells Lua that the call produced no results.
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ReleaseCachAtlas(IntPtr L)
	{
		try
		{
			// Only self is expected, so any extra Lua argument fails the count check.
			ToLua.CheckArgsCount(L, 1);
			UIResourceManager obj = (UIResourceManager)ToLua.CheckObject(L, 1, typeof(UIResourceManager));
			obj.ReleaseCachAtlas();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ResCacheTime(IntPtr L)
	{
		try
		{
			// Static getters read nothing from the stack and push the current value as a Lua
			// number.
			LuaDLL.lua_pushnumber(L, UIResourceManager.ResCacheTime);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_ResCacheTime(IntPtr L)
	{
		try
		{
			// The value sits at index 2 because Lua passes the indexed table or object at index 1
			// when it assigns a field.
			double arg0 = (double)LuaDLL.luaL_checknumber(L, 2);
			UIResourceManager.ResCacheTime = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_IconCacheTime(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushnumber(L, UIResourceManager.IconCacheTime);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_IconCacheTime(IntPtr L)
	{
		try
		{
			double arg0 = (double)LuaDLL.luaL_checknumber(L, 2);
			UIResourceManager.IconCacheTime = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ForceUnloadCnt(IntPtr L)
	{
		try
		{
			// lua_pushinteger is used here because the member holds an integer count.
			LuaDLL.lua_pushinteger(L, UIResourceManager.ForceUnloadCnt);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_ForceUnloadCnt(IntPtr L)
	{
		try
		{
			// The cast truncates toward zero, so assigning 2.9 from Lua stores 2 and -1.5 stores
			// -1.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			UIResourceManager.ForceUnloadCnt = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_PreloadCachTime(IntPtr L)
	{
		try
		{
			// Pushed as an integer because the member is integral; its setter truncates Lua
			// numbers in the same way.
			LuaDLL.lua_pushinteger(L, UIResourceManager.PreloadCachTime);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_PreloadCachTime(IntPtr L)
	{
		try
		{
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			UIResourceManager.PreloadCachTime = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_AtlasRemoveRepeatrate(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushnumber(L, UIResourceManager.AtlasRemoveRepeatrate);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_AtlasRemoveRepeatrate(IntPtr L)
	{
		try
		{
			// The double is narrowed to float, so values finer than float precision are rounded on
			// assignment.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			UIResourceManager.AtlasRemoveRepeatrate = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_AtlasMaxCache(IntPtr L)
	{
		object o = null;

		try
		{
			// Instance accessors use ToObject without a type check. A nil self leaves obj null and
			// the member access throws, and a foreign type fails the cast; both end in the catch.
			o = ToLua.ToObject(L, 1);
			UIResourceManager obj = (UIResourceManager)o;
			int ret = obj.AtlasMaxCache;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			// Keeping o outside the try lets the catch pass toluaL_exception the object actually
			// read, together with a message that names the member.
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index AtlasMaxCache on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_AtlasMaxCache(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UIResourceManager obj = (UIResourceManager)o;
			// Truncates like the static integer setters, so 10.7 becomes 10.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.AtlasMaxCache = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index AtlasMaxCache on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_loadPanelRefAtlas(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UIResourceManager obj = (UIResourceManager)o;
			// lua_pushstring receives the field exactly as stored, including a null value.
			string ret = obj.loadPanelRefAtlas;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index loadPanelRefAtlas on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_loadPanelRefAtlas(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UIResourceManager obj = (UIResourceManager)o;
			// CheckString raises a Lua error for an argument that is not a string, before the
			// field is touched.
			string arg0 = ToLua.CheckString(L, 2);
			obj.loadPanelRefAtlas = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index loadPanelRefAtlas on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_loadPanelRefIcon(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UIResourceManager obj = (UIResourceManager)o;
			string ret = obj.loadPanelRefIcon;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index loadPanelRefIcon on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_loadPanelRefIcon(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UIResourceManager obj = (UIResourceManager)o;
			string arg0 = ToLua.CheckString(L, 2);
			obj.loadPanelRefIcon = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index loadPanelRefIcon on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_betterListTimeout(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UIResourceManager obj = (UIResourceManager)o;
			// The float widens losslessly to the double that lua_pushnumber takes.
			float ret = obj.betterListTimeout;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index betterListTimeout on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_betterListTimeout(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UIResourceManager obj = (UIResourceManager)o;
			// Narrowed from the Lua double to float before it is stored.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.betterListTimeout = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index betterListTimeout on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_instance(IntPtr L)
	{
		try
		{
			// Pushes whatever the static field currently holds, with no check that it is set.
			ToLua.PushObject(L, UIResourceManager.instance);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
