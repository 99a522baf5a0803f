// Lua binding for UIExFrameASprite (ToLua-style wrap).
using System;
using LuaInterface;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Lua binding for UIExFrameASprite: each static function reads its arguments off the Lua stack,
/// calls the matching member and returns how many values it pushed back, which is 1 for getters and
/// Create and 0 for setters and void methods.
/// </summary>
public class UIExFrameASpriteWrap
{
	/// <summary>
	/// RegVar pairs a getter with a setter. A null setter, as for ReduceAtlasCountHandler, material
	/// and spriteCount, gives Lua no way to assign that member through this binding.
	/// </summary>
	public static void Register(LuaState L)
	{
		// The second argument links this Lua class to the UISprite binding as its base.
		L.BeginClass(typeof(UIExFrameASprite), typeof(UISprite));
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("Create", Create);
		L.RegFunction("Clear", Clear);
		L.RegFunction("OnInit", OnInit);
		L.RegFunction("ChangeSprite", ChangeSprite);
		L.RegFunction("AddSprite", AddSprite);
		L.RegFunction("RemoveSprite", RemoveSprite);
		L.RegFunction("SetIntervalSec", SetIntervalSec);
		L.RegFunction("Play", Play);
		L.RegFunction("Stop", Stop);
		L.RegFunction("ResetToBegin", ResetToBegin);
		// This is a static member, so its getter reads nothing from the stack, and no setter is
		// registered.
		L.RegVar("ReduceAtlasCountHandler", get_ReduceAtlasCountHandler, null);
		L.RegVar("resLoadCallback", get_resLoadCallback, set_resLoadCallback);
		L.RegVar("mSprites", get_mSprites, set_mSprites);
		L.RegVar("mIntervalSec", get_mIntervalSec, set_mIntervalSec);
		L.RegVar("dirty", get_dirty, set_dirty);
		L.RegVar("ignoreBatch", get_ignoreBatch, set_ignoreBatch);
		L.RegVar("Gray", get_Gray, set_Gray);
		L.RegVar("material", get_material, null);
		L.RegVar("playStyle", get_playStyle, set_playStyle);
		L.RegVar("spriteCount", get_spriteCount, null);
		L.RegVar("AtlasName", get_AtlasName, set_AtlasName);
		L.RegVar("SpriteName", get_SpriteName, set_SpriteName);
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
			bool o = arg0 == arg1;
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Static factory chosen by argument count. Two arguments (string, GameObject) and four
	/// arguments (string, GameObject, string, string) each have a branch, and any other count
	/// raises a Lua error. Because it is static, Lua must call it with a dot: a colon call adds the
	/// class table as an extra first argument, so two intended arguments become three and match
	/// neither branch.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Create(IntPtr L)
	{
		try
		{
			// lua_gettop returns the number of values on the stack, which here is the number of
			// arguments passed to this call.
			int count = LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				string arg0 = ToLua.CheckString(L, 1);
				// The second argument is type-checked against GameObject before Create runs, so a
				// wrong type fails without creating anything.
				GameObject arg1 = (GameObject)ToLua.CheckObject(L, 2, typeof(GameObject));
				UIExFrameASprite o = UIExFrameASprite.Create(arg0, arg1);
				// The created component is pushed as the single result, and the return of 1 tells
				// Lua one value was pushed.
				ToLua.PushObject(L, o);
				return 1;
			}
			else if (count == 4)
			{
				string arg0 = ToLua.CheckString(L, 1);
				GameObject arg1 = (GameObject)ToLua.CheckObject(L, 2, typeof(GameObject));
				string arg2 = ToLua.CheckString(L, 3);
				string arg3 = ToLua.CheckString(L, 4);
				UIExFrameASprite o = UIExFrameASprite.Create(arg0, arg1, arg2, arg3);
				ToLua.PushObject(L, o);
				return 1;
			}
			else
			{
				// Counts of 0, 1, 3, or 5 and above end here. For example, Create("a", go, "b")
				// has three arguments and is rejected rather than filled in with defaults.
				return LuaDLL.luaL_throw(L, "invalid arguments to method: UIExFrameASprite.Create");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Instance functions expect self at stack index 1, so Lua calls them with a colon.
	/// CheckArgsCount(L, 1) allows only self, and any extra argument raises an error.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Clear(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			UIExFrameASprite obj = (UIExFrameASprite)ToLua.CheckObject(L, 1, typeof(UIExFrameASprite));
			obj.Clear();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Calls OnInit directly from Lua. Like Clear, it accepts only self and pushes nothing.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnInit(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			UIExFrameASprite obj = (UIExFrameASprite)ToLua.CheckObject(L, 1, typeof(UIExFrameASprite));
			obj.OnInit();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes self, a number and a string. luaL_checknumber yields a double, and the int cast
	/// truncates toward zero, so 2.9 becomes 2 and -1.5 becomes -1.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ChangeSprite(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			UIExFrameASprite obj = (UIExFrameASprite)ToLua.CheckObject(L, 1, typeof(UIExFrameASprite));
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			string arg1 = ToLua.CheckString(L, 3);
			obj.ChangeSprite(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// CheckString validates the second argument before AddSprite is called, so a non-string leaves
	/// the sprite untouched.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddSprite(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UIExFrameASprite obj = (UIExFrameASprite)ToLua.CheckObject(L, 1, typeof(UIExFrameASprite));
			string arg0 = ToLua.CheckString(L, 2);
			obj.AddSprite(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Same shape as AddSprite: self plus one string, checked before RemoveSprite runs.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RemoveSprite(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UIExFrameASprite obj = (UIExFrameASprite)ToLua.CheckObject(L, 1, typeof(UIExFrameASprite));
			string arg0 = ToLua.CheckString(L, 2);
			obj.RemoveSprite(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// The Lua number arrives as a double and is narrowed to float, so it keeps only about seven
	/// significant digits.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetIntervalSec(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UIExFrameASprite obj = (UIExFrameASprite)ToLua.CheckObject(L, 1, typeof(UIExFrameASprite));
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.SetIntervalSec(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Self-only call with no results.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Play(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			UIExFrameASprite obj = (UIExFrameASprite)ToLua.CheckObject(L, 1, typeof(UIExFrameASprite));
			obj.Play();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Self-only call with no results, the counterpart of Play.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Stop(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			UIExFrameASprite obj = (UIExFrameASprite)ToLua.CheckObject(L, 1, typeof(UIExFrameASprite));
			obj.Stop();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Self-only call with no results.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ResetToBegin(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			UIExFrameASprite obj = (UIExFrameASprite)ToLua.CheckObject(L, 1, typeof(UIExFrameASprite));
			obj.ResetToBegin();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// ToLua.Push chooses its overload from the handler's static type. Nothing is read from the
	/// stack, so it does not matter whether Lua passes self.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ReduceAtlasCountHandler(IntPtr L)
	{
		try
		{
			ToLua.Push(L, UIExFrameASprite.ReduceAtlasCountHandler);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Self is fetched with ToObject and no type check like CheckObject's. A null self makes the
	/// member access throw NullReferenceException. o is declared before the try so the catch can
	/// hand the offending value and a field-specific message to toluaL_exception.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_resLoadCallback(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UIExFrameASprite obj = (UIExFrameASprite)o;
			LuaFunction ret = obj.resLoadCallback;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index resLoadCallback on a nil value");
		}
	}

	/// <summary>
	/// The new value must pass CheckLuaFunction, and only then is it assigned to resLoadCallback.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_resLoadCallback(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UIExFrameASprite obj = (UIExFrameASprite)o;
			LuaFunction arg0 = ToLua.CheckLuaFunction(L, 2);
			obj.resLoadCallback = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index resLoadCallback on a nil value");
		}
	}

	/// <summary>
	/// The List&lt;string&gt; is passed to PushObject as is, with no conversion to a Lua table in
	/// this function.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_mSprites(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UIExFrameASprite obj = (UIExFrameASprite)o;
			List<string> ret = obj.mSprites;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index mSprites on a nil value");
		}
	}

	/// <summary>
	/// The argument is checked against List&lt;string&gt;, and that reference replaces the sprite's
	/// list outright, with no merging of entries.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_mSprites(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UIExFrameASprite obj = (UIExFrameASprite)o;
			List<string> arg0 = (List<string>)ToLua.CheckObject(L, 2, typeof(List<string>));
			obj.mSprites = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index mSprites on a nil value");
		}
	}

	/// <summary>
	/// The float is pushed as a Lua number, and this direction loses no precision.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_mIntervalSec(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UIExFrameASprite obj = (UIExFrameASprite)o;
			float ret = obj.mIntervalSec;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index mIntervalSec on a nil value");
		}
	}

	/// <summary>
	/// The value is narrowed from double to float. Assigning the field here does not go through
	/// SetIntervalSec.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_mIntervalSec(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UIExFrameASprite obj = (UIExFrameASprite)o;
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.mIntervalSec = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index mIntervalSec on a nil value");
		}
	}

	/// <summary>
	/// The bool is pushed as a Lua boolean.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_dirty(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UIExFrameASprite obj = (UIExFrameASprite)o;
			bool ret = obj.dirty;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index dirty on a nil value");
		}
	}

	/// <summary>
	/// The second argument is read with luaL_checkboolean, and this wrapper does nothing beyond
	/// assigning dirty.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_dirty(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UIExFrameASprite obj = (UIExFrameASprite)o;
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.dirty = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index dirty on a nil value");
		}
	}

	/// <summary>
	/// Reads ignoreBatch and pushes it as a Lua boolean.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ignoreBatch(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UIExFrameASprite obj = (UIExFrameASprite)o;
			bool ret = obj.ignoreBatch;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index ignoreBatch on a nil value");
		}
	}

	/// <summary>
	/// The second argument goes through luaL_checkboolean before ignoreBatch is assigned.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_ignoreBatch(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UIExFrameASprite obj = (UIExFrameASprite)o;
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.ignoreBatch = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index ignoreBatch on a nil value");
		}
	}

	/// <summary>
	/// Reads Gray and pushes it as a Lua boolean.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Gray(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UIExFrameASprite obj = (UIExFrameASprite)o;
			bool ret = obj.Gray;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Gray on a nil value");
		}
	}

	/// <summary>
	/// The second argument goes through luaL_checkboolean before Gray is assigned.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Gray(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UIExFrameASprite obj = (UIExFrameASprite)o;
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.Gray = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Gray on a nil value");
		}
	}

	/// <summary>
	/// No setter is registered for material, so this getter is its only access from Lua. The
	/// Material is pushed via PushObject.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_material(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UIExFrameASprite obj = (UIExFrameASprite)o;
			Material ret = obj.material;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index material on a nil value");
		}
	}

	/// <summary>
	/// Enum values cross to Lua as integers, so the getter pushes (int)playStyle.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_playStyle(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UIExFrameASprite obj = (UIExFrameASprite)o;
			UIExFrameASprite.PlayStyle ret = obj.playStyle;
			LuaDLL.lua_pushinteger(L, (int)ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index playStyle on a nil value");
		}
	}

	/// <summary>
	/// The number is truncated to int and cast to PlayStyle unchecked, since a C# enum cast accepts
	/// any integer. So 1.8 becomes 1, and an integer that matches no member is still stored.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_playStyle(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UIExFrameASprite obj = (UIExFrameASprite)o;
			UIExFrameASprite.PlayStyle arg0 = (UIExFrameASprite.PlayStyle)(int)LuaDLL.luaL_checknumber(L, 2);
			obj.playStyle = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index playStyle on a nil value");
		}
	}

	/// <summary>
	/// Read-only from Lua, since no setter is registered; the count is pushed as an integer.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_spriteCount(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UIExFrameASprite obj = (UIExFrameASprite)o;
			int ret = obj.spriteCount;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index spriteCount on a nil value");
		}
	}

	/// <summary>
	/// Pushes AtlasName as a Lua string.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_AtlasName(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UIExFrameASprite obj = (UIExFrameASprite)o;
			string ret = obj.AtlasName;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index AtlasName on a nil value");
		}
	}

	/// <summary>
	/// CheckString rejects a non-string second argument before AtlasName is assigned.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_AtlasName(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UIExFrameASprite obj = (UIExFrameASprite)o;
			string arg0 = ToLua.CheckString(L, 2);
			obj.AtlasName = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index AtlasName on a nil value");
		}
	}

	/// <summary>
	/// Pushes SpriteName as a Lua string.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_SpriteName(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UIExFrameASprite obj = (UIExFrameASprite)o;
			string ret = obj.SpriteName;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index SpriteName on a nil value");
		}
	}

	/// <summary>
	/// CheckString rejects a non-string second argument before SpriteName is assigned.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_SpriteName(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UIExFrameASprite obj = (UIExFrameASprite)o;
			string arg0 = ToLua.CheckString(L, 2);
			obj.SpriteName = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index SpriteName on a nil value");
		}
	}
}
