/*
 * Binds UIAnchor, a MonoBehaviour, to Lua. Register attaches an equality metamethod, a string
 * conversion and six read/write variables, and each variable's getter and setter forward to the
 * field of the same name. Getters read the UIAnchor at stack index 1 and push one value. Setters
 * read the new value from index 2 and push nothing. Each callback catches exceptions and reports
 * them through toluaL_exception, adding a message with the field's name for the case where the
 * target is nil.
 */
using System;
using LuaInterface;

public class UIAnchorWrap
{
	public static void Register(LuaState L)
	{
		// Passing MonoBehaviour as the base links this class to that type's registration, so Lua
		// can reach inherited members that are not listed here.
		L.BeginClass(typeof(UIAnchor), typeof(UnityEngine.MonoBehaviour), null);
		// __eq makes Lua's == on two UIAnchor values run op_Equality instead of comparing userdata
		// identity.
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.RegVar("uiCamera", get_uiCamera, set_uiCamera);
		L.RegVar("container", get_container, set_container);
		L.RegVar("side", get_side, set_side);
		L.RegVar("runOnlyOnce", get_runOnlyOnce, set_runOnlyOnce);
		L.RegVar("relativeOffset", get_relativeOffset, set_relativeOffset);
		L.RegVar("pixelOffset", get_pixelOffset, set_pixelOffset);
		L.RegFunction("GetClassType", GetClassType);
		L.EndClass();
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		ToLua.Push(L, classType);
		return 1;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int op_Equality(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			// ToObject with a plain cast, not CheckObject, so a nil on either side becomes a null
			// reference and the comparison still runs.
			UnityEngine.Object arg0 = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)ToLua.ToObject(L, 2);
			// This is UnityEngine.Object's overloaded ==, so the two references compare by Unity's
			// rules, under which a destroyed object counts as equal to null.
			bool o = arg0 == arg1;
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_uiCamera(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			// A value at index 1 that is not a UIAnchor makes this cast throw, and the catch turns
			// that into a Lua error naming uiCamera.
			UIAnchor obj = (UIAnchor)o;
			UnityEngine.Camera ret = obj.uiCamera;
			// Camera is a sealed type, so PushSealed can push it under its exact type.
			ToLua.PushSealed<UnityEngine.Camera>(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index uiCamera on a nil value");
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_container(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			UIAnchor obj = (UIAnchor)o;
			UnityEngine.GameObject ret = obj.container;
			ToLua.PushSealed<UnityEngine.GameObject>(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index container on a nil value");
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_side(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			UIAnchor obj = (UIAnchor)o;
			// set_side reads this field back with luaL_checknumber, so assignments from Lua must
			// supply a number.
			UIAnchor.Side ret = obj.side;
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index side on a nil value");
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_runOnlyOnce(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			UIAnchor obj = (UIAnchor)o;
			bool ret = obj.runOnlyOnce;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index runOnlyOnce on a nil value");
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_relativeOffset(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			UIAnchor obj = (UIAnchor)o;
			UnityEngine.Vector2 ret = obj.relativeOffset;
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index relativeOffset on a nil value");
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_pixelOffset(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			UIAnchor obj = (UIAnchor)o;
			UnityEngine.Vector2 ret = obj.pixelOffset;
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index pixelOffset on a nil value");
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_uiCamera(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			UIAnchor obj = (UIAnchor)o;
			// CheckObject with typeof(Camera) raises a Lua error when the value at index 2 is of
			// another type, and the field is left unchanged.
			UnityEngine.Camera arg0 = (UnityEngine.Camera)ToLua.CheckObject(L, 2, typeof(UnityEngine.Camera));
			obj.uiCamera = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index uiCamera on a nil value");
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_container(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			UIAnchor obj = (UIAnchor)o;
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.CheckObject(L, 2, typeof(UnityEngine.GameObject));
			obj.container = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index container on a nil value");
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_side(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			UIAnchor obj = (UIAnchor)o;
			// A C# enum cast accepts any integer, so 3 becomes (UIAnchor.Side)3 whether or not
			// Side names that value, and a fractional number such as 2.7 truncates to 2.
			UIAnchor.Side arg0 = (UIAnchor.Side)LuaDLL.luaL_checknumber(L, 2);
			obj.side = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index side on a nil value");
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_runOnlyOnce(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			UIAnchor obj = (UIAnchor)o;
			// luaL_checkboolean requires an actual boolean at index 2; a number or string raises a
			// Lua error instead of being treated as truthy.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.runOnlyOnce = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index runOnlyOnce on a nil value");
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_relativeOffset(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			UIAnchor obj = (UIAnchor)o;
			UnityEngine.Vector2 arg0 = ToLua.ToVector2(L, 2);
			obj.relativeOffset = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index relativeOffset on a nil value");
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_pixelOffset(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			UIAnchor obj = (UIAnchor)o;
			UnityEngine.Vector2 arg0 = ToLua.ToVector2(L, 2);
			obj.pixelOffset = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index pixelOffset on a nil value");
		}
	}
	/// <summary>
	/// Type object handed to Lua by GetClassType.
	/// </summary>
	static Type classType = typeof(UIAnchor);
}
