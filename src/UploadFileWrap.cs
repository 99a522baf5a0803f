/*
 * Exposes UploadFile to Lua through the ToLua binding. Register declares the class and maps
 * Lua-visible names to static callbacks. Each callback checks the argument count and types on the
 * Lua stack, calls the matching instance method, and returns how many values it pushed. Exceptions
 * are turned into Lua errors by toluaL_exception instead of escaping into native code.
 */
using System;
using LuaInterface;

public class UploadFileWrap
{
	public static void Register(LuaState L)
	{
		// Every RegFunction call must sit between BeginClass and EndClass so that it lands in this
		// class's table.
		L.BeginClass(typeof(UploadFile), typeof(object));
		L.RegFunction("SetParams", SetParams);
		L.RegFunction("SetUploadFileParam", SetUploadFileParam);
		L.RegFunction("StartUploadFile", StartUploadFile);
		L.RegFunction("StartDownLoadFile", StartDownLoadFile);
		L.RegFunction("New", _CreateUploadFile);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.RegFunction("GetClassType", GetClassType);
		L.EndClass();
	}

	/// <summary>
	/// MonoPInvokeCallback lets ahead-of-time compiled platforms call this static method from
	/// native Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateUploadFile(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// Any nonzero argument count raises a Lua error, so New() accepts no arguments.
			if (count == 0)
			{
				UploadFile obj = new UploadFile();
				ToLua.PushObject(L, obj);
				// Returning 1 tells Lua that one value, the new object, was pushed.
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: UploadFile.New");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		ToLua.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetParams(IntPtr L)
	{
		try
		{
			// The count includes the object at index 1, so 3 means self plus two strings.
			ToLua.CheckArgsCount(L, 3);
			UploadFile obj = (UploadFile)ToLua.CheckObject<UploadFile>(L, 1);
			System.String arg0 = ToLua.CheckString(L, 2);
			System.String arg1 = ToLua.CheckString(L, 3);
			obj.SetParams(arg0, arg1);
			// Returning 0 means nothing is pushed back to Lua.
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetUploadFileParam(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 4);
			UploadFile obj = (UploadFile)ToLua.CheckObject<UploadFile>(L, 1);
			System.String arg0 = ToLua.CheckString(L, 2);
			System.String arg1 = ToLua.CheckString(L, 3);
			System.String arg2 = ToLua.CheckString(L, 4);
			obj.SetUploadFileParam(arg0, arg1, arg2);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int StartUploadFile(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 4);
			UploadFile obj = (UploadFile)ToLua.CheckObject<UploadFile>(L, 1);
			System.String arg0 = ToLua.CheckString(L, 2);
			System.String arg1 = ToLua.CheckString(L, 3);
			LuaFunction arg2 = ToLua.CheckLuaFunction(L, 4);
			obj.StartUploadFile(arg0, arg1, arg2);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int StartDownLoadFile(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 4);
			UploadFile obj = (UploadFile)ToLua.CheckObject<UploadFile>(L, 1);
			System.String arg0 = ToLua.CheckString(L, 2);
			// The callback comes third here, between the two strings, unlike StartUploadFile,
			// where it comes last.
			LuaFunction arg1 = ToLua.CheckLuaFunction(L, 3);
			System.String arg2 = ToLua.CheckString(L, 4);
			obj.StartDownLoadFile(arg0, arg1, arg2);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// GetClassType pushes this cached Type.
	/// </summary>
	private static Type classType = typeof(UploadFile);
}
