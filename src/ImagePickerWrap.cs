/*
 * Exposes ImagePicker to Lua with Singleton<ImagePicker> as its Lua base, so scripts can reach the
 * shared instance through GetInstance and call Free. The instance callbacks expect the ImagePicker
 * in slot 1 and read their own arguments from slot 2 on. A colon call such as
 * picker:OpenCamera(fn) supplies that first slot. Results are pushed back to Lua, such as booleans
 * from the open and resize calls. Any exception becomes a Lua error through toluaL_exception.
 */
using System;
using LuaInterface;

public class ImagePickerWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(ImagePicker), typeof(Singleton<ImagePicker>));
		L.RegFunction("GetInstance", new LuaCSFunction(GetInstance));
		L.RegFunction("Free", new LuaCSFunction(Free));
		L.RegFunction("OpenPhotoLibrary", new LuaCSFunction(OpenPhotoLibrary));
		L.RegFunction("OpenCamera", new LuaCSFunction(OpenCamera));
		L.RegFunction("OnPickFinish", new LuaCSFunction(OnPickFinish));
		L.RegFunction("ResizeJpegImage", new LuaCSFunction(ResizeJpegImage));
		L.RegFunction("ReadFileByPath", new LuaCSFunction(ReadFileByPath));
		L.RegFunction("ReadFileByWWW", new LuaCSFunction(ReadFileByWWW));
		L.RegFunction("getTempPath", new LuaCSFunction(getTempPath));
		L.RegFunction("New", new LuaCSFunction(_CreateImagePicker));
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		L.RegFunction("GetClassType", new LuaCSFunction(GetClassType));
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateImagePicker(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// Only a call with no arguments constructs an object; New(x) raises the error below.
			if (count == 0)
			{
				ImagePicker obj = new ImagePicker();
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: ImagePicker.New");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	static Type classType = typeof(ImagePicker);

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		ToLua.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetInstance(IntPtr L)
	{
		try
		{
			// GetInstance and Free are static and take no arguments, so scripts call them with a
			// dot. A colon call would pass one argument and fail this check.
			ToLua.CheckArgsCount(L, 0);
			ImagePicker o = ImagePicker.GetInstance();
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Free(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			ImagePicker.Free();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OpenPhotoLibrary(IntPtr L)
	{
		try
		{
			// Takes two slots: the ImagePicker itself, checked by CheckObject, and the Lua
			// function in slot 2. The boolean the method returns is pushed as the only result.
			ToLua.CheckArgsCount(L, 2);
			ImagePicker obj = (ImagePicker)ToLua.CheckObject<ImagePicker>(L, 1);
			LuaFunction iLViewLuaCall3 = ToLua.CheckLuaFunction(L, 2);
			bool o = obj.OpenPhotoLibrary(iLViewLuaCall3);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OpenCamera(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			ImagePicker obj = (ImagePicker)ToLua.CheckObject<ImagePicker>(L, 1);
			LuaFunction iLViewLuaCall2 = ToLua.CheckLuaFunction(L, 2);
			bool o = obj.OpenCamera(iLViewLuaCall2);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnPickFinish(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			ImagePicker obj = (ImagePicker)ToLua.CheckObject<ImagePicker>(L, 1);
			string path2 = ToLua.CheckString(L, 2);
			// Takes a path string and pushes nothing back to Lua.
			obj.OnPickFinish(path2);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ResizeJpegImage(IntPtr L)
	{
		try
		{
			// Takes six slots, self plus five. The three numeric ones are truncated toward zero,
			// so a maxSize of 1024.7 is passed as 1024.
			ToLua.CheckArgsCount(L, 6);
			ImagePicker obj = (ImagePicker)ToLua.CheckObject<ImagePicker>(L, 1);
			string path2 = ToLua.CheckString(L, 2);
			string dstPath3 = ToLua.CheckString(L, 3);
			int maxSize4 = (int)LuaDLL.luaL_checknumber(L, 4);
			int maxFileSize5 = (int)LuaDLL.luaL_checknumber(L, 5);
			int raw6 = (int)LuaDLL.luaL_checknumber(L, 6);
			bool o = obj.ResizeJpegImage(path2, dstPath3, maxSize4, maxFileSize5, raw6);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ReadFileByPath(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			ImagePicker obj = (ImagePicker)ToLua.CheckObject<ImagePicker>(L, 1);
			string path2 = ToLua.CheckString(L, 2);
			UnityEngine.Texture o = obj.ReadFileByPath(path2);
			// The cast to UnityEngine.Object selects the Push overload for Unity objects, so the
			// texture reaches Lua as a Unity object reference.
			ToLua.Push(L, (UnityEngine.Object)o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ReadFileByWWW(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			ImagePicker obj = (ImagePicker)ToLua.CheckObject<ImagePicker>(L, 1);
			string path2 = ToLua.CheckString(L, 2);
			// Slot 3 must hold a UILib.RawImage. The call pushes nothing and returns 0.
			UILib.RawImage iLViewImage3 = (UILib.RawImage)ToLua.CheckObject<UILib.RawImage>(L, 3);
			obj.ReadFileByWWW(path2, iLViewImage3);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getTempPath(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			ImagePicker obj = (ImagePicker)ToLua.CheckObject<ImagePicker>(L, 1);
			var o = obj.getTempPath();
			// The result of getTempPath is pushed as a Lua string and is the single return value.
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
