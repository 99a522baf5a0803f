/*
 * Exposes UIStretch, a MonoBehaviour, to Lua through the tolua binding. Register opens the class,
 * names each Lua-visible member and its getter and setter callbacks, and closes it with EndClass.
 * Each getter reads the component from stack slot 1 and pushes one value. Each setter reads the
 * new value from slot 2, assigns it and pushes nothing. Every callback catches exceptions and
 * turns them into Lua errors through toluaL_exception, and the property callbacks also pass along
 * the object they read and a nil-index message.
 */
using System;
using LuaInterface;
using UnityEngine;
using Object = UnityEngine.Object;

public class UIStretchWrap
{
	/// <summary>
	/// Cached Type that GetClassType pushes, so Lua can get the System.Type of UIStretch.
	/// </summary>
	private static Type classType = typeof(UIStretch);

	public static void Register(LuaState L)
	{
		// MonoBehaviour is named as the base, so members inherited from it are not registered
		// again in this class.
		L.BeginClass(typeof(UIStretch), typeof(UnityEngine.MonoBehaviour), null);
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		// Each of the seven properties has both a getter and a setter, so all of them can be read
		// and written from Lua.
		L.RegVar("uiCamera", get_uiCamera, set_uiCamera);
		L.RegVar("container", get_container, set_container);
		L.RegVar("style", get_style, set_style);
		L.RegVar("runOnlyOnce", get_runOnlyOnce, set_runOnlyOnce);
		L.RegVar("relativeSize", get_relativeSize, set_relativeSize);
		L.RegVar("initialSize", get_initialSize, set_initialSize);
		L.RegVar("borderPadding", get_borderPadding, set_borderPadding);
		L.RegFunction("GetClassType", GetClassType);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaInterface.ToLua.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int op_Equality(IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			UnityEngine.Object arg0 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 1);
			// Reading both operands as UnityEngine.Object makes == use Unity's overload, so a
			// destroyed component compared with nil gives true.
			UnityEngine.Object arg1 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 2);
			bool o = arg0 == arg1;
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_uiCamera(IntPtr L)
	{
		// Kept outside the try so the catch still sees what slot 1 held; when that was nil, the
		// nil-index message describes the failure.
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UIStretch obj = (UIStretch)o;
			UnityEngine.Camera ret = obj.uiCamera;
			// Camera is a sealed type, so the value can be pushed as exactly Camera without
			// looking up a more derived runtime type.
			LuaInterface.ToLua.PushSealed(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index uiCamera on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_container(IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UIStretch obj = (UIStretch)o;
			UnityEngine.GameObject ret = obj.container;
			// GameObject is also sealed, so PushSealed applies here just as for uiCamera.
			LuaInterface.ToLua.PushSealed(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index container on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_style(IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UIStretch obj = (UIStretch)o;
			UIStretch.Style ret = obj.style;
			// The enum goes through the general Push overload, unlike set_style, which reads the
			// new value back as a plain number.
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index style on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_runOnlyOnce(IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UIStretch obj = (UIStretch)o;
			// Pushed as a Lua boolean; the matching setter requires a boolean in slot 2.
			bool ret = obj.runOnlyOnce;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index runOnlyOnce on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_relativeSize(IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UIStretch obj = (UIStretch)o;
			// Vector2 values are pushed through ToLua.Push, and the matching setters read them
			// back with ToVector2.
			UnityEngine.Vector2 ret = obj.relativeSize;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index relativeSize on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_initialSize(IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UIStretch obj = (UIStretch)o;
			UnityEngine.Vector2 ret = obj.initialSize;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index initialSize on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_borderPadding(IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UIStretch obj = (UIStretch)o;
			UnityEngine.Vector2 ret = obj.borderPadding;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index borderPadding on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_uiCamera(IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UIStretch obj = (UIStretch)o;
			// This uses the Type-taking CheckObject overload, so slot 2 is checked against Camera
			// before the cast and the assignment below.
			UnityEngine.Camera arg0 = (UnityEngine.Camera)LuaInterface.ToLua.CheckObject(L, 2, typeof(UnityEngine.Camera));
			obj.uiCamera = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index uiCamera on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_container(IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UIStretch obj = (UIStretch)o;
			// Slot 2 is checked against GameObject before the cast, so a value of the wrong type
			// raises an error before container is changed.
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaInterface.ToLua.CheckObject(L, 2, typeof(UnityEngine.GameObject));
			obj.container = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index container on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_style(IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UIStretch obj = (UIStretch)o;
			// The Lua number arrives as a double and the explicit cast truncates it through the
			// enum's integer type: 2 becomes the Style whose underlying value is 2, and 1.7
			// becomes 1; no check limits the value to a declared member.
			UIStretch.Style arg0 = (UIStretch.Style)LuaDLL.luaL_checknumber(L, 2);
			obj.style = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index style on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_runOnlyOnce(IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UIStretch obj = (UIStretch)o;
			// The boolean is read before the assignment, so if reading it raises an error,
			// runOnlyOnce keeps its old value.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.runOnlyOnce = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index runOnlyOnce on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_relativeSize(IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UIStretch obj = (UIStretch)o;
			// ToVector2 reads slot 2 as a Vector2 value; the assignment replaces the whole vector
			// and not single components.
			UnityEngine.Vector2 arg0 = LuaInterface.ToLua.ToVector2(L, 2);
			obj.relativeSize = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index relativeSize on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_initialSize(IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UIStretch obj = (UIStretch)o;
			UnityEngine.Vector2 arg0 = LuaInterface.ToLua.ToVector2(L, 2);
			// Same pattern as relativeSize: the Vector2 from slot 2 is assigned whole to
			// initialSize.
			obj.initialSize = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index initialSize on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_borderPadding(IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UIStretch obj = (UIStretch)o;
			UnityEngine.Vector2 arg0 = LuaInterface.ToLua.ToVector2(L, 2);
			// The setter pushes nothing, so it returns 0 after assigning the new padding.
			obj.borderPadding = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index borderPadding on a nil value");
		}
	}
}
