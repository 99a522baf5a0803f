/*
 * Exposes the static members of ImageEffectManager, plus a no-argument constructor, to Lua scripts
 * through tolua bindings. Register binds each Lua name to one static callback in this class, and
 * the RegFunction calls must sit between BeginClass and EndClass. Each callback reads its
 * arguments by stack position, starting at slot 1, and converts them to C# types. It then forwards
 * the call, pushes any result and returns how many values it pushed. Exceptions thrown inside a
 * callback are raised as Lua errors by toluaL_exception.
 */
using System;
using LuaInterface;

public class ImageEffectManagerWrap
{
	/// <summary>
	/// Registers the class with object as its Lua base. Scripts call the names given to
	/// RegFunction, not the C# method names, so New maps to _CreateImageEffectManager and
	/// __tostring maps to the shared ToLua helper.
	/// </summary>
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(ImageEffectManager), typeof(object));
		L.RegFunction("IsCameraMainValid", new LuaCSFunction(IsCameraMainValid));
		L.RegFunction("clearEffect", new LuaCSFunction(clearEffect));
		L.RegFunction("waterWaveEffect", new LuaCSFunction(waterWaveEffect));
		L.RegFunction("RedScreenEffect", new LuaCSFunction(RedScreenEffect));
		L.RegFunction("GrayScreenEffect", new LuaCSFunction(GrayScreenEffect));
		L.RegFunction("FadeInGrayScreenEffect", new LuaCSFunction(FadeInGrayScreenEffect));
		L.RegFunction("BlurScreenEffect", new LuaCSFunction(BlurScreenEffect));
		L.RegFunction("MotionBlurScreenEffect", new LuaCSFunction(MotionBlurScreenEffect));
		L.RegFunction("GetMainCamera", new LuaCSFunction(GetMainCamera));
		L.RegFunction("GetMainCameraGameObject", new LuaCSFunction(GetMainCameraGameObject));
		L.RegFunction("MaskScreenDistortionEffect", new LuaCSFunction(MaskScreenDistortionEffect));
		L.RegFunction("ScreenDistortionEffect", new LuaCSFunction(ScreenDistortionEffect));
		L.RegFunction("ScreenDistortionEffect2", new LuaCSFunction(ScreenDistortionEffect2));
		L.RegFunction("ScreenDistortionEffect3", new LuaCSFunction(ScreenDistortionEffect3));
		L.RegFunction("ScreenWaveEffect", new LuaCSFunction(ScreenWaveEffect));
		L.RegFunction("Update", new LuaCSFunction(Update));
		L.RegFunction("New", new LuaCSFunction(_CreateImageEffectManager));
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		L.RegFunction("GetClassType", new LuaCSFunction(GetClassType));
		L.EndClass();
	}

	/// <summary>
	/// Backs ImageEffectManager.New. The MonoPInvokeCallback attribute lets this static method be
	/// handed to native Lua code as a function pointer, which ahead-of-time compiled builds
	/// require.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateImageEffectManager(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// lua_gettop gives the number of arguments on the stack. Only a call with none, such
			// as ImageEffectManager.New(), builds an instance; any argument at all falls to the
			// error branch.
			if (count == 0)
			{
				ImageEffectManager obj = new ImageEffectManager();
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: ImageEffectManager.New");
			}
		}
		catch (Exception e)
		{
			// Any exception from the constructor or the push is converted into a Lua error, and
			// the returned value is handed straight back to Lua.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Cached once so GetClassType pushes the same Type object on every call.
	/// </summary>
	static Type classType = typeof(ImageEffectManager);

	/// <summary>
	/// Pushes the Type for ImageEffectManager as its one value. It has no try block and no argument
	/// check, so any arguments passed are ignored.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		ToLua.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsCameraMainValid(IntPtr L)
	{
		try
		{
			// CheckArgsCount raises a Lua error unless exactly zero arguments were passed. Scripts
			// must therefore call this with a dot, as in ImageEffectManager.IsCameraMainValid(). A
			// colon call would add the table as an argument and fail.
			ToLua.CheckArgsCount(L, 0);
			bool o = ImageEffectManager.IsCameraMainValid();
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int clearEffect(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			ImageEffectManager.clearEffect();
			// Returning 0 tells Lua that the call yields no values.
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int waterWaveEffect(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			ImageEffectManager.waterWaveEffect();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RedScreenEffect(IntPtr L)
	{
		try
		{
			// Takes exactly one argument, and luaL_checkboolean requires slot 1 to hold a boolean.
			ToLua.CheckArgsCount(L, 1);
			bool b1 = LuaDLL.luaL_checkboolean(L, 1);
			ImageEffectManager.RedScreenEffect(b1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GrayScreenEffect(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			bool b1 = LuaDLL.luaL_checkboolean(L, 1);
			ImageEffectManager.GrayScreenEffect(b1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int FadeInGrayScreenEffect(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			// Lua numbers arrive as doubles and are narrowed to float, so for example 0.1 becomes
			// the nearest float, 0.100000001.
			float f1 = (float)LuaDLL.luaL_checknumber(L, 1);
			float f2 = (float)LuaDLL.luaL_checknumber(L, 2);
			ImageEffectManager.FadeInGrayScreenEffect(f1, f2);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int BlurScreenEffect(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			bool b1 = LuaDLL.luaL_checkboolean(L, 1);
			ImageEffectManager.BlurScreenEffect(b1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int MotionBlurScreenEffect(IntPtr L)
	{
		try
		{
			// Takes seven arguments in a fixed order: a flag, an int, four floats and a Lua
			// callback in slot 7.
			ToLua.CheckArgsCount(L, 7);
			bool b1 = LuaDLL.luaL_checkboolean(L, 1);
			// The cast truncates toward zero, so a script passing 2.9 gets 2 and one passing -2.9
			// gets -2.
			int i2 = (int)LuaDLL.luaL_checknumber(L, 2);
			float f3 = (float)LuaDLL.luaL_checknumber(L, 3);
			float f4 = (float)LuaDLL.luaL_checknumber(L, 4);
			float f5 = (float)LuaDLL.luaL_checknumber(L, 5);
			float f6 = (float)LuaDLL.luaL_checknumber(L, 6);
			// CheckLuaFunction requires slot 7 to be a function and wraps it as a LuaFunction that
			// C# code can invoke.
			LuaFunction func7 = ToLua.CheckLuaFunction(L, 7);
			MotionBlurScreenEffect o = ImageEffectManager.MotionBlurScreenEffect(b1, i2, f3, f4, f5, f6, func7);
			// The MotionBlurScreenEffect object returned by the manager is pushed as the single
			// return value.
			ToLua.PushSealed(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetMainCamera(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			UnityEngine.Camera o = ImageEffectManager.GetMainCamera();
			// Returns 1 because exactly one value, the camera, is pushed.
			ToLua.PushSealed(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetMainCameraGameObject(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			UnityEngine.GameObject o = ImageEffectManager.GetMainCameraGameObject();
			ToLua.PushSealed(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int MaskScreenDistortionEffect(IntPtr L)
	{
		try
		{
			// Takes nine arguments, and slot 7 must be a string. Scripts must keep the floats on
			// either side of it in slots 2 to 5 and 8 to 9.
			ToLua.CheckArgsCount(L, 9);
			bool b1 = LuaDLL.luaL_checkboolean(L, 1);
			float f2 = (float)LuaDLL.luaL_checknumber(L, 2);
			float f3 = (float)LuaDLL.luaL_checknumber(L, 3);
			float f4 = (float)LuaDLL.luaL_checknumber(L, 4);
			float f5 = (float)LuaDLL.luaL_checknumber(L, 5);
			bool b6 = LuaDLL.luaL_checkboolean(L, 6);
			string s7 = ToLua.CheckString(L, 7);
			float f8 = (float)LuaDLL.luaL_checknumber(L, 8);
			float f9 = (float)LuaDLL.luaL_checknumber(L, 9);
			ImageEffectManager.MaskScreenDistortionEffect(b1, f2, f3, f4, f5, b6, s7, f8, f9);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ScreenDistortionEffect(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 7);
			bool b1 = LuaDLL.luaL_checkboolean(L, 1);
			// Slot 2 holds the Vector2. The remaining slots follow in the same order as the C#
			// parameters.
			UnityEngine.Vector2 v2 = ToLua.ToVector2(L, 2);
			float f3 = (float)LuaDLL.luaL_checknumber(L, 3);
			float f4 = (float)LuaDLL.luaL_checknumber(L, 4);
			float f5 = (float)LuaDLL.luaL_checknumber(L, 5);
			float f6 = (float)LuaDLL.luaL_checknumber(L, 6);
			LuaFunction func7 = ToLua.CheckLuaFunction(L, 7);
			ImageEffectManager.ScreenDistortionEffect(b1, v2, f3, f4, f5, f6, func7);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ScreenDistortionEffect2(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// The overload is picked by argument count alone. Seven arguments select the overload
			// with four floats before the callback, and nine select the one with six.
			if (count == 7)
			{
				bool b1 = LuaDLL.luaL_checkboolean(L, 1);
				UnityEngine.Vector2 v2 = ToLua.ToVector2(L, 2);
				float f3 = (float)LuaDLL.luaL_checknumber(L, 3);
				float f4 = (float)LuaDLL.luaL_checknumber(L, 4);
				float f5 = (float)LuaDLL.luaL_checknumber(L, 5);
				float f6 = (float)LuaDLL.luaL_checknumber(L, 6);
				LuaFunction func7 = ToLua.CheckLuaFunction(L, 7);
				ImageEffectManager.ScreenDistortionEffect2(b1, v2, f3, f4, f5, f6, func7);
				return 0;
			}
			else if (count == 9)
			{
				// Uses the same first six slots as the 7-argument form. Two extra floats fill
				// slots 7 and 8, which moves the callback to slot 9.
				bool b1 = LuaDLL.luaL_checkboolean(L, 1);
				UnityEngine.Vector2 v2 = ToLua.ToVector2(L, 2);
				float f3 = (float)LuaDLL.luaL_checknumber(L, 3);
				float f4 = (float)LuaDLL.luaL_checknumber(L, 4);
				float f5 = (float)LuaDLL.luaL_checknumber(L, 5);
				float f6 = (float)LuaDLL.luaL_checknumber(L, 6);
				float f7 = (float)LuaDLL.luaL_checknumber(L, 7);
				float f8 = (float)LuaDLL.luaL_checknumber(L, 8);
				LuaFunction func9 = ToLua.CheckLuaFunction(L, 9);
				ImageEffectManager.ScreenDistortionEffect2(b1, v2, f3, f4, f5, f6, f7, f8, func9);
				return 0;
			}
			else
			{
				// Any other count, for example 8, matches neither overload and raises a Lua error
				// with this message.
				return LuaDLL.luaL_throw(L, "invalid arguments to method: ImageEffectManager.ScreenDistortionEffect2");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ScreenDistortionEffect3(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// Uses the same count-based dispatch as ScreenDistortionEffect2, shifted by two. Nine
			// arguments take six floats after the vector, eleven take eight, and ten is rejected
			// below.
			if (count == 9)
			{
				bool b1 = LuaDLL.luaL_checkboolean(L, 1);
				UnityEngine.Vector2 v2 = ToLua.ToVector2(L, 2);
				float f3 = (float)LuaDLL.luaL_checknumber(L, 3);
				float f4 = (float)LuaDLL.luaL_checknumber(L, 4);
				float f5 = (float)LuaDLL.luaL_checknumber(L, 5);
				float f6 = (float)LuaDLL.luaL_checknumber(L, 6);
				float f7 = (float)LuaDLL.luaL_checknumber(L, 7);
				float f8 = (float)LuaDLL.luaL_checknumber(L, 8);
				LuaFunction func9 = ToLua.CheckLuaFunction(L, 9);
				ImageEffectManager.ScreenDistortionEffect3(b1, v2, f3, f4, f5, f6, f7, f8, func9);
				return 0;
			}
			else if (count == 11)
			{
				bool b1 = LuaDLL.luaL_checkboolean(L, 1);
				UnityEngine.Vector2 v2 = ToLua.ToVector2(L, 2);
				float f3 = (float)LuaDLL.luaL_checknumber(L, 3);
				float f4 = (float)LuaDLL.luaL_checknumber(L, 4);
				float f5 = (float)LuaDLL.luaL_checknumber(L, 5);
				float f6 = (float)LuaDLL.luaL_checknumber(L, 6);
				float f7 = (float)LuaDLL.luaL_checknumber(L, 7);
				float f8 = (float)LuaDLL.luaL_checknumber(L, 8);
				float f9 = (float)LuaDLL.luaL_checknumber(L, 9);
				float f10 = (float)LuaDLL.luaL_checknumber(L, 10);
				LuaFunction func11 = ToLua.CheckLuaFunction(L, 11);
				ImageEffectManager.ScreenDistortionEffect3(b1, v2, f3, f4, f5, f6, f7, f8, f9, f10, func11);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: ImageEffectManager.ScreenDistortionEffect3");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ScreenWaveEffect(IntPtr L)
	{
		try
		{
			// Unlike the distortion calls, the Vector2 sits in slot 3 after a float in slot 2, and
			// there is no callback.
			ToLua.CheckArgsCount(L, 7);
			bool b1 = LuaDLL.luaL_checkboolean(L, 1);
			float f2 = (float)LuaDLL.luaL_checknumber(L, 2);
			UnityEngine.Vector2 v3 = ToLua.ToVector2(L, 3);
			float f4 = (float)LuaDLL.luaL_checknumber(L, 4);
			float f5 = (float)LuaDLL.luaL_checknumber(L, 5);
			float f6 = (float)LuaDLL.luaL_checknumber(L, 6);
			float f7 = (float)LuaDLL.luaL_checknumber(L, 7);
			ImageEffectManager.ScreenWaveEffect(b1, f2, v3, f4, f5, f6, f7);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Update(IntPtr L)
	{
		try
		{
			// Forwards to the static ImageEffectManager.Update. This wrapper only forwards the
			// call and does not schedule repeated calls itself.
			ToLua.CheckArgsCount(L, 0);
			ImageEffectManager.Update();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
