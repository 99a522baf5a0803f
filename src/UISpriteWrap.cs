/*
 * Exposes UISprite to Lua through the tolua binding. Register declares the class and maps each
 * Lua-visible name to one static callback below. Each callback takes the raw Lua state pointer,
 * reads the sprite from stack slot 1, calls the matching C# member, pushes any result and returns
 * the number of values it pushed. Exceptions are caught inside each callback and handed to
 * toluaL_exception, so they surface as Lua errors and are not thrown back across the native
 * boundary. BeginClass must open the registration before the Reg calls, and EndClass closes it.
 */
using System;
using LuaInterface;
using UnityEngine;
using Object = UnityEngine.Object;

public class UISpriteWrap
{
	/// <summary>
	/// Cached Type handed back by GetClassType, so Lua scripts can obtain the System.Type of
	/// UISprite.
	/// </summary>
	private static Type classType = typeof(UISprite);

	public static void Register(LuaState L)
	{
		// Naming UIBasicSprite as the base links this class to that type's binding, so inherited
		// members are not registered again here.
		L.BeginClass(typeof(UISprite), typeof(UIBasicSprite), null);
		L.RegFunction("GetAtlasSprite", GetAtlasSprite);
		L.RegFunction("MakePixelPerfect", MakePixelPerfect);
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		L.RegVar("PerfectAfterLoad", get_PerfectAfterLoad, set_PerfectAfterLoad);
		// A null setter makes the property read-only from Lua; only PerfectAfterLoad, atlas and
		// spriteName get setters in this registration.
		L.RegVar("material", get_material, null);
		L.RegVar("atlas", get_atlas, set_atlas);
		L.RegVar("spriteName", get_spriteName, set_spriteName);
		L.RegVar("isValid", get_isValid, null);
		L.RegVar("border", get_border, null);
		L.RegVar("pixelSize", get_pixelSize, null);
		L.RegVar("minWidth", get_minWidth, null);
		L.RegVar("minHeight", get_minHeight, null);
		L.RegVar("drawingDimensions", get_drawingDimensions, null);
		L.RegVar("premultipliedAlpha", get_premultipliedAlpha, null);
		L.RegFunction("GetClassType", GetClassType);
		L.EndClass();
	}

	/// <summary>
	/// The attribute marks the static method as a callback that native code may invoke, which is
	/// needed where code is compiled ahead of time.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		// Always pushes exactly one value and reads no arguments, so it cannot fail on bad input.
		LuaInterface.ToLua.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetAtlasSprite(IntPtr L)
	{
		try
		{
			// Exactly one argument, the sprite itself, is required, so Lua must use colon syntax
			// such as sprite:GetAtlasSprite(); sprite.GetAtlasSprite() passes zero arguments and
			// fails this count check.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			UISprite obj = (UISprite)LuaInterface.ToLua.CheckObject<UISprite>(L, 1);
			UISpriteData o = obj.GetAtlasSprite();
			// Returning 1 tells Lua that one result, the sprite data, is on the stack.
			LuaInterface.ToLua.PushObject(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int MakePixelPerfect(IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			UISprite obj = (UISprite)LuaInterface.ToLua.CheckObject<UISprite>(L, 1);
			obj.MakePixelPerfect();
			// Returns 0 because nothing is pushed; the call only changes the sprite itself.
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int op_Equality(IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			// Both operands are read as UnityEngine.Object so the comparison below uses Unity's
			// overloaded ==, under which a destroyed object equals null; comparing a destroyed
			// sprite with nil therefore yields true.
			UnityEngine.Object arg0 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 1);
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
	static int get_PerfectAfterLoad(IntPtr L)
	{
		// o is declared outside the try so the catch can pass whatever was read from slot 1 to
		// toluaL_exception together with the nil-index message, letting a nil sprite be reported
		// as an index on nil.
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			// If slot 1 held nil, obj is null and the property read below throws into the catch; a
			// value of another type makes this cast throw instead.
			UISprite obj = (UISprite)o;
			bool ret = obj.PerfectAfterLoad;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index PerfectAfterLoad on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_material(IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UISprite obj = (UISprite)o;
			UnityEngine.Material ret = obj.material;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index material on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_atlas(IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UISprite obj = (UISprite)o;
			UIAtlas ret = obj.atlas;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index atlas on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_spriteName(IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UISprite obj = (UISprite)o;
			System.String ret = obj.spriteName;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index spriteName on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_isValid(IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UISprite obj = (UISprite)o;
			bool ret = obj.isValid;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index isValid on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_border(IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UISprite obj = (UISprite)o;
			UnityEngine.Vector4 ret = obj.border;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index border on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_pixelSize(IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UISprite obj = (UISprite)o;
			System.Single ret = obj.pixelSize;
			// The single-precision value is widened to a Lua number, so Lua may see a value such
			// as 0.1f as 0.10000000149011612.
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index pixelSize on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_minWidth(IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UISprite obj = (UISprite)o;
			System.Int32 ret = obj.minWidth;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index minWidth on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_minHeight(IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UISprite obj = (UISprite)o;
			System.Int32 ret = obj.minHeight;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index minHeight on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_drawingDimensions(IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UISprite obj = (UISprite)o;
			UnityEngine.Vector4 ret = obj.drawingDimensions;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index drawingDimensions on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_premultipliedAlpha(IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UISprite obj = (UISprite)o;
			bool ret = obj.premultipliedAlpha;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index premultipliedAlpha on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_PerfectAfterLoad(IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UISprite obj = (UISprite)o;
			// The new value is read from slot 2 before the assignment, so if reading it raises an
			// error, PerfectAfterLoad is left unchanged.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.PerfectAfterLoad = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index PerfectAfterLoad on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_atlas(IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UISprite obj = (UISprite)o;
			// Slot 2 is checked against UIAtlas before the property is assigned, so an object of
			// the wrong type raises an error without touching the sprite.
			UIAtlas arg0 = (UIAtlas)LuaInterface.ToLua.CheckObject<UIAtlas>(L, 2);
			obj.atlas = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index atlas on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_spriteName(IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UISprite obj = (UISprite)o;
			// Like the other setters, this returns 0 because nothing is pushed back to Lua.
			System.String arg0 = LuaInterface.ToLua.CheckString(L, 2);
			obj.spriteName = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index spriteName on a nil value");
		}
	}
}
