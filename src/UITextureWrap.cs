/*
 * Exposes NGUI-style UITexture components to Lua scripts by registering static callbacks with a
 * LuaState. Register must run first: it binds each Lua name to one of the callbacks below. Every
 * callback reads its arguments from the Lua stack, calls the matching UITexture member, pushes any
 * result, and returns how many values it pushed. Every callback catches exceptions and hands them
 * to LuaDLL.toluaL_exception, so a C# failure surfaces in Lua instead of unwinding through native
 * code. Property accessors take the instance from stack slot 1 and, for setters, the new value
 * from slot 2.
 */
using System;
using LuaInterface;

public class UITextureWrap
{
	/// <summary>
	/// Binds the class into the given LuaState. Each name passed to RegFunction or RegVar is the
	/// key Lua code uses, so renaming one here changes the script-facing API even if the C# member
	/// keeps its name.
	/// </summary>
	public static void Register(LuaState L)
	{
		// Passes UIBasicSprite as the base type, so the Lua class is set up as deriving from it.
		// BeginClass must come before the registrations and EndClass after them.
		L.BeginClass(typeof(UITexture), typeof(UIBasicSprite), null);
		L.RegFunction("Create", Create);
		L.RegFunction("ChangeSprite", ChangeSprite);
		L.RegFunction("SetSize", SetSize);
		L.RegFunction("MakePixelPerfect", MakePixelPerfect);
		// Lua's __eq metamethod is routed to op_Equality, so the == operator in scripts compares
		// UITextures with Unity's object equality.
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", ToLua.op_ToString);
		// Each RegVar pairs a getter with a setter; the Lua field name and the C# member name
		// match one for one.
		L.RegVar("PerfectAfterLoad", get_PerfectAfterLoad, set_PerfectAfterLoad);
		L.RegVar("ResLoadCallback", get_ResLoadCallback, set_ResLoadCallback);
		L.RegVar("dirty", get_dirty, set_dirty);
		L.RegVar("power", get_power, set_power);
		L.RegVar("radius", get_radius, set_radius);
		L.RegVar("iterations", get_iterations, set_iterations);
		L.RegVar("mShaderName", get_mShaderName, set_mShaderName);
		L.RegVar("TextureName", get_TextureName, set_TextureName);
		L.RegVar("TexturePath", get_TexturePath, set_TexturePath);
		L.RegVar("Gray", get_Gray, set_Gray);
		L.RegVar("Blur", get_Blur, set_Blur);
		L.RegVar("mainTexture", get_mainTexture, set_mainTexture);
		L.RegVar("ShaderName", get_ShaderName, set_ShaderName);
		L.RegVar("border", get_border, set_border);
		L.RegVar("uvRect", get_uvRect, set_uvRect);
		// The setter is null, so drawingDimensions is read-only from Lua.
		L.RegVar("drawingDimensions", get_drawingDimensions, null);
		L.RegVar("fixedAspect", get_fixedAspect, set_fixedAspect);
		// Registered after the properties; it lets scripts fetch the System.Type this class binds,
		// held in classType.
		L.RegFunction("GetClassType", GetClassType);
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		// Pushes the static classType field; it is set by its initializer when the class is first
		// used, so it is ready by the time Lua can call this.
		ToLua.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int Create(IntPtr L)
	{
		int result;
		try
		{
			// lua_gettop returns how many values Lua passed, since this is called as a plain
			// function with no self argument.
			int num = LuaDLL.lua_gettop(L);
			if (num == 3)
			{
				string str = ToLua.CheckString(L, 1);
				// CheckObject validates the argument against GameObject before the cast, so a
				// wrong type is reported as a Lua argument error rather than an
				// InvalidCastException.
				var obj = (UnityEngine.GameObject)ToLua.CheckObject(L, 2, typeof(UnityEngine.GameObject));
				string proName = ToLua.CheckString(L, 3);
				var uiTexture = UITexture.Create(str, obj, proName);
				// Returns 1 because exactly one value, the new UITexture, is left on the stack for
				// Lua.
				ToLua.Push(L, uiTexture);
				result = 1;
			}
			else if (num == 5)
			{
				string str2 = ToLua.CheckString(L, 1);
				var obj2 = (UnityEngine.GameObject)ToLua.CheckObject(L, 2, typeof(UnityEngine.GameObject));
				string proName2 = ToLua.CheckString(L, 3);
				// Lua numbers arrive as doubles and the cast to int truncates toward zero: 12.7
				// becomes 12 and -3.9 becomes -3.
				int posX = (int)LuaDLL.luaL_checknumber(L, 4);
				int posY = (int)LuaDLL.luaL_checknumber(L, 5);
				UITexture uiTexture2 = UITexture.Create(str2, obj2, proName2, posX, posY);
				ToLua.Push(L, uiTexture2);
				result = 1;
			}
			else
			{
				// Reached for counts such as 0, 4 or 6; neither overload is tried.
				result = LuaDLL.luaL_throw(L, "invalid arguments to method: UITexture.Create");
			}
		}
		catch (Exception e)
		{
			// Converts the C# exception into a Lua error; the null means there is no instance
			// object to include in the report.
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int ChangeSprite(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 3);
			UITexture uiTexture = (UITexture)ToLua.CheckObject<UITexture>(L, 1);
			string textureName = ToLua.CheckString(L, 2);
			string proName = ToLua.CheckString(L, 3);
			uiTexture.ChangeSprite(textureName, proName);
			// Returns 0 because ChangeSprite yields nothing to Lua.
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int SetSize(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 3);
			UITexture uiTexture = (UITexture)ToLua.CheckObject<UITexture>(L, 1);
			int width = (int)LuaDLL.luaL_checknumber(L, 2);
			int height = (int)LuaDLL.luaL_checknumber(L, 3);
			uiTexture.SetSize(width, height);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int MakePixelPerfect(IntPtr L)
	{
		int result;
		try
		{
			// Only self is expected; calling it with extra arguments fails the count check.
			ToLua.CheckArgsCount(L, 1);
			UITexture uiTexture = (UITexture)ToLua.CheckObject<UITexture>(L, 1);
			uiTexture.MakePixelPerfect();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int op_Equality(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			// ToObject is used instead of a type check, so an operand that is not a
			// UnityEngine.Object causes an InvalidCastException, which the catch turns into a Lua
			// error.
			UnityEngine.Object lhs = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object rhs = (UnityEngine.Object)ToLua.ToObject(L, 2);
			// This is UnityEngine.Object's overloaded ==, so a destroyed component compares equal
			// to null, and two null operands give true.
			bool value = lhs == rhs;
			LuaDLL.lua_pushboolean(L, value);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_PerfectAfterLoad(IntPtr L)
	{
		// Declared outside the try so the catch can pass the instance, possibly null, to the error
		// report.
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			// Casting null to UITexture succeeds; when slot 1 held nil the exception comes on the
			// next line's member access and is caught, producing the "nil value" message below.
			UITexture uiTexture = (UITexture)obj;
			bool value = uiTexture.PerfectAfterLoad;
			LuaDLL.lua_pushboolean(L, value);
			result = 1;
		}
		catch (Exception e)
		{
			// The custom message is shown to the script when the instance lookup fails, such as
			// indexing the field on nil.
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index PerfectAfterLoad on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_ResLoadCallback(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UITexture uiTexture = (UITexture)obj;
			// The stored LuaFunction reference is pushed back as is, so Lua gets the same callback
			// it set through set_ResLoadCallback.
			LuaFunction resLoadCallback = uiTexture.ResLoadCallback;
			ToLua.Push(L, resLoadCallback);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index ResLoadCallback on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_dirty(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UITexture uiTexture = (UITexture)obj;
			bool value = uiTexture.dirty;
			LuaDLL.lua_pushboolean(L, value);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index dirty on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_power(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UITexture uiTexture = (UITexture)obj;
			int power = uiTexture.power;
			// Integer fields are pushed with lua_pushinteger, while the float radius uses
			// lua_pushnumber.
			LuaDLL.lua_pushinteger(L, power);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index power on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_radius(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UITexture uiTexture = (UITexture)obj;
			float radius = uiTexture.radius;
			LuaDLL.lua_pushnumber(L, radius);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index radius on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_iterations(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UITexture uiTexture = (UITexture)obj;
			int iterations = uiTexture.iterations;
			LuaDLL.lua_pushinteger(L, iterations);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index iterations on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_mShaderName(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UITexture uiTexture = (UITexture)obj;
			string mShaderName = uiTexture.mShaderName;
			// Strings are pushed by lua_pushstring, which marshals the C# string to Lua.
			LuaDLL.lua_pushstring(L, mShaderName);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index mShaderName on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_TextureName(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UITexture uiTexture = (UITexture)obj;
			string textureName = uiTexture.TextureName;
			LuaDLL.lua_pushstring(L, textureName);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index TextureName on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_TexturePath(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UITexture uiTexture = (UITexture)obj;
			string texturePath = uiTexture.TexturePath;
			LuaDLL.lua_pushstring(L, texturePath);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index TexturePath on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_Gray(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UITexture uiTexture = (UITexture)obj;
			bool gray = uiTexture.Gray;
			LuaDLL.lua_pushboolean(L, gray);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index Gray on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_Blur(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UITexture uiTexture = (UITexture)obj;
			bool blur = uiTexture.Blur;
			LuaDLL.lua_pushboolean(L, blur);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index Blur on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_mainTexture(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UITexture uiTexture = (UITexture)obj;
			UnityEngine.Texture mainTexture = uiTexture.mainTexture;
			// Texture is a UnityEngine.Object, so it goes out through the object Push overload and
			// reaches Lua as a userdata reference.
			ToLua.Push(L, mainTexture);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index mainTexture on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_ShaderName(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UITexture uiTexture = (UITexture)obj;
			string shaderName = uiTexture.ShaderName;
			LuaDLL.lua_pushstring(L, shaderName);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index ShaderName on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_border(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UITexture uiTexture = (UITexture)obj;
			UnityEngine.Vector4 border = uiTexture.border;
			// Vector4 has its own Push overload, which converts it to tolua's Lua-side vector
			// value.
			ToLua.Push(L, border);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index border on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_uvRect(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UITexture uiTexture = (UITexture)obj;
			UnityEngine.Rect uvRect = uiTexture.uvRect;
			// Rect goes through PushValue because it is a struct with no dedicated Push overload
			// here.
			ToLua.PushValue(L, uvRect);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index uvRect on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_drawingDimensions(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UITexture uiTexture = (UITexture)obj;
			// Computed by the component on each read; no matching setter exists.
			UnityEngine.Vector4 drawingDimensions = uiTexture.drawingDimensions;
			ToLua.Push(L, drawingDimensions);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index drawingDimensions on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_fixedAspect(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UITexture uiTexture = (UITexture)obj;
			bool fixedAspect = uiTexture.fixedAspect;
			LuaDLL.lua_pushboolean(L, fixedAspect);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index fixedAspect on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_PerfectAfterLoad(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UITexture uiTexture = (UITexture)obj;
			// luaL_checkboolean requires slot 2 to be a Lua boolean value.
			bool perfectAfterLoad = LuaDLL.luaL_checkboolean(L, 2);
			uiTexture.PerfectAfterLoad = perfectAfterLoad;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index PerfectAfterLoad on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_ResLoadCallback(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UITexture uiTexture = (UITexture)obj;
			// CheckLuaFunction requires slot 2 to be a Lua function; the resulting reference is
			// then owned by the component until replaced.
			LuaFunction resLoadCallback = ToLua.CheckLuaFunction(L, 2);
			uiTexture.ResLoadCallback = resLoadCallback;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index ResLoadCallback on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_dirty(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UITexture uiTexture = (UITexture)obj;
			bool dirty = LuaDLL.luaL_checkboolean(L, 2);
			// Only the flag is written here; nothing in this callback triggers a redraw itself.
			uiTexture.dirty = dirty;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index dirty on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_power(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UITexture uiTexture = (UITexture)obj;
			// Truncated like Create's positions: power = 2.9 stores 2.
			int power = (int)LuaDLL.luaL_checknumber(L, 2);
			uiTexture.power = power;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index power on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_radius(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UITexture uiTexture = (UITexture)obj;
			// The Lua double is narrowed to float, so very precise values lose digits, such as 0.1
			// stored as the nearest float.
			float radius = (float)LuaDLL.luaL_checknumber(L, 2);
			uiTexture.radius = radius;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index radius on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_iterations(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UITexture uiTexture = (UITexture)obj;
			// Same truncation as power: iterations = 3.7 stores 3, and negative values keep their
			// sign, -1.5 stores -1.
			int iterations = (int)LuaDLL.luaL_checknumber(L, 2);
			uiTexture.iterations = iterations;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index iterations on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_mShaderName(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UITexture uiTexture = (UITexture)obj;
			// CheckString requires slot 2 to be a string, so assigning a non-string value raises a
			// Lua error.
			string mShaderName = ToLua.CheckString(L, 2);
			uiTexture.mShaderName = mShaderName;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index mShaderName on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_TextureName(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UITexture uiTexture = (UITexture)obj;
			string textureName = ToLua.CheckString(L, 2);
			uiTexture.TextureName = textureName;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index TextureName on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_TexturePath(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UITexture uiTexture = (UITexture)obj;
			string texturePath = ToLua.CheckString(L, 2);
			uiTexture.TexturePath = texturePath;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index TexturePath on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_Gray(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UITexture uiTexture = (UITexture)obj;
			bool gray = LuaDLL.luaL_checkboolean(L, 2);
			uiTexture.Gray = gray;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index Gray on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_Blur(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UITexture uiTexture = (UITexture)obj;
			bool blur = LuaDLL.luaL_checkboolean(L, 2);
			uiTexture.Blur = blur;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index Blur on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_mainTexture(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UITexture uiTexture = (UITexture)obj;
			// Slot 2 is checked as a Texture before being assigned, so passing a non-texture is
			// rejected with a Lua argument error.
			UnityEngine.Texture mainTexture = (UnityEngine.Texture)ToLua.CheckObject<UnityEngine.Texture>(L, 2);
			uiTexture.mainTexture = mainTexture;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index mainTexture on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_ShaderName(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UITexture uiTexture = (UITexture)obj;
			string shaderName = ToLua.CheckString(L, 2);
			uiTexture.ShaderName = shaderName;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index ShaderName on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_border(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UITexture uiTexture = (UITexture)obj;
			// ToVector4 reads the Lua vector in slot 2 into a UnityEngine.Vector4 value.
			UnityEngine.Vector4 border = ToLua.ToVector4(L, 2);
			uiTexture.border = border;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index border on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_uvRect(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UITexture uiTexture = (UITexture)obj;
			// StackTraits<Rect>.Check reads and validates slot 2 as a Rect, the counterpart of the
			// PushValue used by the getter.
			UnityEngine.Rect uvRect = StackTraits<UnityEngine.Rect>.Check(L, 2);
			uiTexture.uvRect = uvRect;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index uvRect on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_fixedAspect(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UITexture uiTexture = (UITexture)obj;
			// Read as a strict boolean, like the other flag setters.
			bool fixedAspect = LuaDLL.luaL_checkboolean(L, 2);
			uiTexture.fixedAspect = fixedAspect;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index fixedAspect on a nil value");
		}
		return result;
	}

	/// <summary>
	/// The Type handed to Lua by GetClassType; it names the same class bound in Register.
	/// </summary>
	private static Type classType = typeof(UITexture);
}
