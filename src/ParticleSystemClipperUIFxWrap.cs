/*
 * Exposes ParticleSystemClipperUIFx components to Lua through the ToLua binding. Register builds
 * the Lua class table, mapping two methods, equality, string conversion and three Vector4 fields
 * to the static callbacks below. Each callback reads its arguments from the Lua stack, calls into
 * the component, pushes any result and returns how many values it pushed. Exceptions are handed to
 * toluaL_exception, which turns them into Lua errors so they do not escape into native code.
 */
using System;
using LuaInterface;

public class ParticleSystemClipperUIFxWrap
{
	/// <summary>
	/// Returned to Lua by GetClassType so scripts can get the component's System.Type.
	/// </summary>
	private static Type classType = typeof(ParticleSystemClipperUIFx);

	public static void Register(LuaState L)
	{
		// BeginClass and EndClass bracket all the registrations. Naming MonoBehaviour as the base
		// lets Lua reach inherited members through the base class table.
		L.BeginClass(typeof(ParticleSystemClipperUIFx), typeof(UnityEngine.MonoBehaviour));
		L.RegFunction("PanelChangePos", PanelChangePos);
		L.RegFunction("Clip", Clip);
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", ToLua.op_ToString);
		// Each RegVar pairs a getter with a setter, so Lua reads and assigns the field like a
		// property. The other two fields follow the same pattern.
		L.RegVar("clipArea", get_clipArea, set_clipArea);
		L.RegVar("nguiArea", get_nguiArea, set_nguiArea);
		L.RegVar("pclipArea", get_pclipArea, set_pclipArea);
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
	private static int PanelChangePos(IntPtr L)
	{
		try
		{
			// Exactly one argument is required: the component itself, usually passed by colon
			// syntax from Lua. CheckObject rejects any other type before the call is made.
			ToLua.CheckArgsCount(L, 1);
			ParticleSystemClipperUIFx particleSystemClipperUIFx = (ParticleSystemClipperUIFx)ToLua.CheckObject<ParticleSystemClipperUIFx>(L, 1);
			particleSystemClipperUIFx.PanelChangePos();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Clip(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			ParticleSystemClipperUIFx particleSystemClipperUIFx = (ParticleSystemClipperUIFx)ToLua.CheckObject<ParticleSystemClipperUIFx>(L, 1);
			particleSystemClipperUIFx.Clip();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int op_Equality(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UnityEngine.Object x = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object y = (UnityEngine.Object)ToLua.ToObject(L, 2);
			// This uses UnityEngine.Object's overloaded ==, so a destroyed component compares
			// equal to null, unlike plain reference equality. ToObject does no type check, so a
			// non-Unity argument makes the cast throw, and the catch below reports that as a Lua
			// error.
			bool b = x == y;
			LuaDLL.lua_pushboolean(L, b);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_clipArea(IntPtr L)
	{
		object obj = null;
		try
		{
			// ToObject does no type check. A wrong type fails the cast, and a nil self fails the
			// field read. Both cases reach the catch with obj passed along, so the error can use
			// the nil-index message.
			obj = ToLua.ToObject(L, 1);
			ParticleSystemClipperUIFx particleSystemClipperUIFx = (ParticleSystemClipperUIFx)obj;
			UnityEngine.Vector4 o = particleSystemClipperUIFx.clipArea;
			// Vector4 is a struct, so Lua receives a copy. Changing that copy leaves the component
			// untouched until it is assigned back through set_clipArea.
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index clipArea on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_nguiArea(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			ParticleSystemClipperUIFx particleSystemClipperUIFx = (ParticleSystemClipperUIFx)obj;
			UnityEngine.Vector4 o = particleSystemClipperUIFx.nguiArea;
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index nguiArea on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_pclipArea(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			ParticleSystemClipperUIFx particleSystemClipperUIFx = (ParticleSystemClipperUIFx)obj;
			UnityEngine.Vector4 o = particleSystemClipperUIFx.pclipArea;
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index pclipArea on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_clipArea(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			ParticleSystemClipperUIFx particleSystemClipperUIFx = (ParticleSystemClipperUIFx)obj;
			// The new value comes from the second stack slot, after self.
			UnityEngine.Vector4 clipArea = ToLua.ToVector4(L, 2);
			particleSystemClipperUIFx.clipArea = clipArea;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index clipArea on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_nguiArea(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			ParticleSystemClipperUIFx particleSystemClipperUIFx = (ParticleSystemClipperUIFx)obj;
			UnityEngine.Vector4 nguiArea = ToLua.ToVector4(L, 2);
			particleSystemClipperUIFx.nguiArea = nguiArea;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index nguiArea on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_pclipArea(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			ParticleSystemClipperUIFx particleSystemClipperUIFx = (ParticleSystemClipperUIFx)obj;
			UnityEngine.Vector4 pclipArea = ToLua.ToVector4(L, 2);
			particleSystemClipperUIFx.pclipArea = pclipArea;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index pclipArea on a nil value");
		}
	}
}
