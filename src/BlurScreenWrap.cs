/*
 * Exposes BlurScreen to Lua with a no-argument constructor and the static GrepScene and
 * GrepSceneAndUI methods. Each capture callback requires exactly three numbers, casts them to int,
 * float and int, calls the BlurScreen method and pushes the UITexture it returns. Exceptions are
 * caught and raised as Lua errors, and Register must run before scripts use these names.
 */
using System;
using LuaInterface;
using UnityEngine;

public class BlurScreenWrap
{
	private static Type classType = typeof(BlurScreen);

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateBlurScreen(IntPtr L)
	{
		int result;
		try
		{
			int num = LuaDLL.lua_gettop(L);
			// Only an empty call constructs, and any argument raises a Lua error.
			if (num == 0)
			{
				BlurScreen obj = new BlurScreen();
				ToLua.PushObject(L, obj);
				result = 1;
			}
			else
			{
				result = LuaDLL.luaL_throw(L, "invalid arguments to ctor method: BlurScreen.New");
			}
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		ToLua.Push(L, BlurScreenWrap.classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GrepScene(IntPtr L)
	{
		int result;
		try
		{
			// The method is static with no self, so a call looks like BlurScreen.GrepScene(2, 0.5,
			// 3). The int casts truncate toward zero, so a downRate of 2.7 is passed as 2.
			ToLua.CheckArgsCount(L, 3);
			int downRate = (int)LuaDLL.luaL_checknumber(L, 1);
			float num = (float)LuaDLL.luaL_checknumber(L, 2);
			int blur = (int)LuaDLL.luaL_checknumber(L, 3);
			UITexture uITexture = BlurScreen.GrepScene(downRate, num, blur);
			ToLua.Push(L, uITexture);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GrepSceneAndUI(IntPtr L)
	{
		int result;
		try
		{
			// The argument layout and casts match GrepScene, and only the BlurScreen method called
			// differs.
			ToLua.CheckArgsCount(L, 3);
			int downRate = (int)LuaDLL.luaL_checknumber(L, 1);
			float num = (float)LuaDLL.luaL_checknumber(L, 2);
			int blur = (int)LuaDLL.luaL_checknumber(L, 3);
			UITexture uITexture = BlurScreen.GrepSceneAndUI(downRate, num, blur);
			ToLua.Push(L, uITexture);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	public static void Register(LuaState L)
	{
		// Base type is object, and __tostring below uses the shared ToLua.op_ToString.
		L.BeginClass(typeof(BlurScreen), typeof(object), null);
		L.RegFunction("GrepScene", new LuaCSFunction(BlurScreenWrap.GrepScene));
		L.RegFunction("GrepSceneAndUI", new LuaCSFunction(BlurScreenWrap.GrepSceneAndUI));
		L.RegFunction("New", new LuaCSFunction(BlurScreenWrap._CreateBlurScreen));
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		L.RegFunction("GetClassType", new LuaCSFunction(BlurScreenWrap.GetClassType));
		L.EndClass();
	}
}
