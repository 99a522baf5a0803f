/*
 * Exposes UILoader and its nested LUIResourceData and SpriteSet types to Lua as tolua-style class
 * tables. Each Register method opens a class with BeginClass, attaches static callbacks for the
 * constructor, methods and field accessors, and then closes it with EndClass. Each callback reads
 * its arguments from the Lua stack by position, with slot 1 holding the target object for instance
 * members. It then calls the C# member, pushes any results and returns how many values it pushed.
 * Every callback except GetClassType catches managed exceptions and turns them into Lua errors
 * through toluaL_exception.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using LuaInterface;


public class UILoader_LUIResourceDataWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		// Every RegFunction and RegVar call until EndClass adds an entry to the class table opened
		// here, so new members must be registered between BeginClass and EndClass. System.Object
		// is given as the base type.
		L.BeginClass(typeof(UILoader.LUIResourceData), typeof(System.Object),null);
		// The Lua "New" entry goes to a wrapper that accepts only an empty argument list.
		L.RegFunction("New", _CreateUILoader_LUIResourceData);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		// RegVar pairs a getter and a setter callback, so reading or assigning obj.mName in Lua
		// runs get_mName or set_mName.
		L.RegVar("mName", get_mName, set_mName);
		L.RegVar("mPanelData", get_mPanelData, set_mPanelData);
		L.RegVar("mDependence", get_mDependence, set_mDependence);
		L.RegVar("mDependencePrefabs", get_mDependencePrefabs, set_mDependencePrefabs);
		L.RegFunction("GetClassType", GetClassType);
		L.EndClass();
	}

	/// <summary>
	/// The attribute marks this static method as a callback that native Lua code invokes through
	/// the LuaCSFunction delegate signature.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int _CreateUILoader_LUIResourceData(IntPtr L)
	{
		try
		{
			// lua_gettop returns the number of values passed from Lua. Zero values builds an
			// object, and any other count raises an error; for example, New(5) gives a count of 1
			// and reaches the throw.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				UILoader.LUIResourceData obj = new UILoader.LUIResourceData();
				LuaInterface.ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				// luaL_throw raises a Lua error carrying this message, and its result is handed
				// straight back as the callback's return value.
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor method: UILoader.LUIResourceData.New");
			}
		}
		catch(Exception e)
		{
			// The catch turns a managed exception, such as one thrown by the constructor, into a
			// Lua error so it never crosses into native code as a C# exception.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		// Pushes the cached System.Type from the classType field, so Lua can get the wrapped
		// type's Type object.
		LuaInterface.ToLua.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_mName(IntPtr L)
	{
		// o is declared outside the try so the catch block can pass the possibly null target to
		// toluaL_exception along with the nil-index message.
		object o = null;

		try
		{
			// Slot 1 is the instance the field is read from, the self of obj.mName. A value of the
			// wrong type fails the cast below, and a null target passes the cast and then fails on
			// the field access. Either way the catch handles it.
			o = LuaInterface.ToLua.ToObject(L, 1);
			UILoader.LUIResourceData obj = (UILoader.LUIResourceData)o;
			string ret = obj.mName;
			LuaInterface.LuaDLL.lua_pushstring(L, ret);
			// Returning 1 tells Lua that one value, the field, was pushed.
			return 1;
		}
		catch(Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index mName on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_mPanelData(IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UILoader.LUIResourceData obj = (UILoader.LUIResourceData)o;
			UILoader.LResourceData ret = obj.mPanelData;
			// The nested LResourceData value is pushed with PushObject, as the constructor wrapper
			// pushes new objects.
			LuaInterface.ToLua.PushObject(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index mPanelData on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_mDependence(IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UILoader.LUIResourceData obj = (UILoader.LUIResourceData)o;
			System.Collections.Generic.List<UILoader.LResourceData> ret = obj.mDependence;
			// The List field is pushed with PushSealed, the same call the other list-valued
			// getters in this file use.
			LuaInterface.ToLua.PushSealed(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index mDependence on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_mDependencePrefabs(IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UILoader.LUIResourceData obj = (UILoader.LUIResourceData)o;
			System.Collections.Generic.List<UILoader.LResourceData> ret = obj.mDependencePrefabs;
			LuaInterface.ToLua.PushSealed(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index mDependencePrefabs on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_mName(IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UILoader.LUIResourceData obj = (UILoader.LUIResourceData)o;
			// CheckString requires slot 2 to be a string and raises a Lua error when it is not.
			// Slot 1 is the instance and slot 2 is the value on the right of the assignment.
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			obj.mName = arg0;
			// Setters return 0 because they push nothing back to Lua.
			return 0;
		}
		catch(Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index mName on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_mPanelData(IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UILoader.LUIResourceData obj = (UILoader.LUIResourceData)o;
			// CheckObject checks slot 2 against LResourceData before the cast, so a value of the
			// wrong type raises an error before the field is changed.
			UILoader.LResourceData arg0 = (UILoader.LResourceData)LuaInterface.ToLua.CheckObject(L, 2, typeof(UILoader.LResourceData));
			obj.mPanelData = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index mPanelData on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_mDependence(IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UILoader.LUIResourceData obj = (UILoader.LUIResourceData)o;
			// The list to assign is checked against the exact List<LResourceData> type passed to
			// CheckObject.
			System.Collections.Generic.List<UILoader.LResourceData> arg0 = (System.Collections.Generic.List<UILoader.LResourceData>)LuaInterface.ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.List<UILoader.LResourceData>));
			obj.mDependence = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index mDependence on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_mDependencePrefabs(IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UILoader.LUIResourceData obj = (UILoader.LUIResourceData)o;
			System.Collections.Generic.List<UILoader.LResourceData> arg0 = (System.Collections.Generic.List<UILoader.LResourceData>)LuaInterface.ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.List<UILoader.LResourceData>));
			obj.mDependencePrefabs = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index mDependencePrefabs on a nil value");
		}
	}

	/// <summary>
	/// Cached once when the class is first used and returned by GetClassType on every call.
	/// </summary>
	static Type classType = typeof(UILoader.LUIResourceData);
}

public class UILoader_SpriteSetWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(UILoader.SpriteSet), typeof(System.Object),null);
		L.RegFunction("New", _CreateUILoader_SpriteSet);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		L.RegVar("atlas", get_atlas, set_atlas);
		L.RegVar("sprite", get_sprite, set_sprite);
		L.RegFunction("GetClassType", GetClassType);
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int _CreateUILoader_SpriteSet(IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// The constructor takes exactly two strings. For example, New("a") gives a count of 1
			// and raises the invalid-arguments error, and New("a", 1) fails inside CheckString at
			// slot 2.
			if (count == 2)
			{
				string arg0 = LuaInterface.ToLua.CheckString(L, 1);
				string arg1 = LuaInterface.ToLua.CheckString(L, 2);
				UILoader.SpriteSet obj = new UILoader.SpriteSet(arg0, arg1);
				LuaInterface.ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor method: UILoader.SpriteSet.New");
			}
		}
		catch(Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaInterface.ToLua.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_atlas(IntPtr L)
	{
		object o = null;

		try
		{
			// The getters read slot 1 with ToObject and no type check, so a wrong or nil target
			// fails at the cast or at the field access and ends in the catch below.
			o = LuaInterface.ToLua.ToObject(L, 1);
			UILoader.SpriteSet obj = (UILoader.SpriteSet)o;
			string ret = obj.atlas;
			LuaInterface.LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index atlas on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_sprite(IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UILoader.SpriteSet obj = (UILoader.SpriteSet)o;
			string ret = obj.sprite;
			LuaInterface.LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index sprite on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_atlas(IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UILoader.SpriteSet obj = (UILoader.SpriteSet)o;
			// Slot 2 must be a string, or CheckString raises a Lua error and obj.atlas keeps its
			// old value.
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			obj.atlas = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index atlas on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_sprite(IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UILoader.SpriteSet obj = (UILoader.SpriteSet)o;
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			obj.sprite = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index sprite on a nil value");
		}
	}

	static Type classType = typeof(UILoader.SpriteSet);
}

public class UILoaderWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		// In this table UILoader's static members (CreateInstance, instance) sit beside its
		// instance members. Lua calls the instance members with the loader in slot 1.
		L.BeginClass(typeof(UILoader), typeof(System.Object),null);
		L.RegFunction("CreateInstance", CreateInstance);
		L.RegFunction("GetAtlas", GetAtlas);
		L.RegFunction("GetResource_Ex", GetResource_Ex);
		L.RegFunction("GetIcon", GetIcon);
		L.RegFunction("GetFont_Ex", GetFont_Ex);
		L.RegFunction("GetSprite", GetSprite);
		L.RegFunction("FindShader", FindShader);
		L.RegFunction("GetFont", GetFont);
		L.RegFunction("Awake", Awake);
		L.RegFunction("New", _CreateUILoader);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		// A null setter registers Atlas, instance and iconData as readable only; this file has no
		// write path for them.
		L.RegVar("Atlas", get_Atlas, null);
		L.RegVar("instance", get_instance, null);
		L.RegVar("iconData", get_iconData, null);
		L.RegFunction("GetClassType", GetClassType);
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int _CreateUILoader(IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				UILoader obj = new UILoader();
				LuaInterface.ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor method: UILoader.New");
			}
		}
		catch(Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaInterface.ToLua.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int CreateInstance(IntPtr L)
	{
		try
		{
			// CreateInstance is static, so no self is expected. CheckArgsCount with 0 rejects any
			// argument passed from Lua.
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			UILoader.CreateInstance();
			return 0;
		}
		catch(Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetAtlas(IntPtr L)
	{
		try
		{
			// The four slots are the loader itself plus three arguments. For example,
			// loader:GetAtlas(go, name, cb) places loader in slot 1 and cb in slot 4.
			LuaInterface.ToLua.CheckArgsCount(L, 4);
			UILoader obj = (UILoader)LuaInterface.ToLua.CheckObject(L, 1, typeof(UILoader));
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaInterface.ToLua.CheckObject(L, 2, typeof(UnityEngine.GameObject));
			string arg1 = LuaInterface.ToLua.CheckString(L, 3);
			// CheckDelegate converts the Lua value in slot 4 into a voidDelegate that GetAtlas
			// receives as its last argument.
			voidDelegate arg2 = (voidDelegate)LuaInterface.ToLua.CheckDelegate<voidDelegate>(L, 4);
			UIAtlas o = obj.GetAtlas(arg0,arg1,arg2);
			// The UIAtlas result is pushed with the general Push overload and is the single return
			// value seen by Lua.
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetResource_Ex(IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			UILoader obj = (UILoader)LuaInterface.ToLua.CheckObject(L, 1, typeof(UILoader));
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			voidDelegate arg1 = (voidDelegate)LuaInterface.ToLua.CheckDelegate<voidDelegate>(L, 3);
			UIAtlas o = obj.GetResource_Ex(arg0,arg1);
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetIcon(IntPtr L)
	{
		try
		{
			// Five slots: the loader, a UITexture, two strings and a callback. GetIcon returns
			// nothing, so the wrapper returns 0.
			LuaInterface.ToLua.CheckArgsCount(L, 5);
			UILoader obj = (UILoader)LuaInterface.ToLua.CheckObject(L, 1, typeof(UILoader));
			UITexture arg0 = (UITexture)LuaInterface.ToLua.CheckObject(L, 2, typeof(UITexture));
			string arg1 = LuaInterface.ToLua.CheckString(L, 3);
			string arg2 = LuaInterface.ToLua.CheckString(L, 4);
			voidDelegate arg3 = (voidDelegate)LuaInterface.ToLua.CheckDelegate<voidDelegate>(L, 5);
			obj.GetIcon(arg0,arg1,arg2,arg3);
			return 0;
		}
		catch(Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetFont_Ex(IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			UILoader obj = (UILoader)LuaInterface.ToLua.CheckObject(L, 1, typeof(UILoader));
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			voidDelegate arg1 = (voidDelegate)LuaInterface.ToLua.CheckDelegate<voidDelegate>(L, 3);
			UIFont o = obj.GetFont_Ex(arg0,arg1);
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetSprite(IntPtr L)
	{
		try
		{
			// Six slots: the loader plus five arguments, in the order GetSprite declares them.
			LuaInterface.ToLua.CheckArgsCount(L, 6);
			UILoader obj = (UILoader)LuaInterface.ToLua.CheckObject(L, 1, typeof(UILoader));
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			UIAtlas arg1 = (UIAtlas)LuaInterface.ToLua.CheckObject(L, 3, typeof(UIAtlas));
			System.Collections.Generic.List<string> arg2 = (System.Collections.Generic.List<string>)LuaInterface.ToLua.CheckObject(L, 4, typeof(System.Collections.Generic.List<string>));
			UISprite arg3 = (UISprite)LuaInterface.ToLua.CheckObject(L, 5, typeof(UISprite));
			voidDelegate arg4 = (voidDelegate)LuaInterface.ToLua.CheckDelegate<voidDelegate>(L, 6);
			// arg1 and arg2 are passed by ref, so GetSprite may replace them. Both are pushed
			// afterwards, and Lua receives two results. For example, local atlas, names =
			// loader:GetSprite(n, atlas, names, sprite, cb) receives whatever values the call left
			// in them.
			obj.GetSprite(arg0,ref arg1,ref arg2,arg3,arg4);
			LuaInterface.ToLua.Push(L, arg1);
			LuaInterface.ToLua.PushSealed(L, arg2);
			// Two values were pushed, the atlas and the list, so 2 is returned.
			return 2;
		}
		catch(Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int FindShader(IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// The overload is chosen by argument count alone. loader:FindShader("s") has count 2
			// and calls the one-argument overload, loader:FindShader("s", true) has count 3 and
			// calls the overload with a bool, and any other count raises an error.
			if (count == 2)
			{
				UILoader obj = (UILoader)LuaInterface.ToLua.CheckObject(L, 1, typeof(UILoader));
				string arg0 = LuaInterface.ToLua.CheckString(L, 2);
				UnityEngine.Shader o = obj.FindShader(arg0);
				LuaInterface.ToLua.PushSealed(L, o);
				return 1;
			}
			else if (count == 3)
			{
				UILoader obj = (UILoader)LuaInterface.ToLua.CheckObject(L, 1, typeof(UILoader));
				string arg0 = LuaInterface.ToLua.CheckString(L, 2);
				// luaL_checkboolean requires slot 3 to be a boolean value.
				bool arg1 = LuaInterface.LuaDLL.luaL_checkboolean(L, 3);
				UnityEngine.Shader o = obj.FindShader(arg0,arg1);
				LuaInterface.ToLua.PushSealed(L, o);
				return 1;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: UILoader.FindShader");
			}
		}
		catch(Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetFont(IntPtr L)
	{
		try
		{
			// Two slots: the loader and the font name string.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			UILoader obj = (UILoader)LuaInterface.ToLua.CheckObject(L, 1, typeof(UILoader));
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			UIFont o = obj.GetFont(arg0);
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Awake(IntPtr L)
	{
		try
		{
			// Awake takes only the loader itself. Calling it from Lua runs the C# Awake method
			// directly.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			UILoader obj = (UILoader)LuaInterface.ToLua.CheckObject(L, 1, typeof(UILoader));
			obj.Awake();
			return 0;
		}
		catch(Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_Atlas(IntPtr L)
	{
		object o = null;

		try
		{
			// As in the nested-type getters, slot 1 is read without a type check, and a bad target
			// fails at the cast or member access.
			o = LuaInterface.ToLua.ToObject(L, 1);
			UILoader obj = (UILoader)o;
			System.Collections.Generic.List<string> ret = obj.Atlas;
			LuaInterface.ToLua.PushSealed(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index Atlas on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_instance(IntPtr L)
	{
		try
		{
			// instance is a static member, so nothing is read from the stack. The current value of
			// UILoader.instance is pushed as-is.
			LuaInterface.ToLua.PushObject(L, UILoader.instance);
			return 1;
		}
		catch(Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_iconData(IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UILoader obj = (UILoader)o;
			UILoader.LUIIconData ret = obj.iconData;
			// The nested LUIIconData value is pushed with PushObject.
			LuaInterface.ToLua.PushObject(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index iconData on a nil value");
		}
	}

	/// <summary>
	/// Cached type for GetClassType; it is set once when the class is first used.
	/// </summary>
	static Type classType = typeof(UILoader);
}
