// Lua binding for CharacterPlaneShadow (ToLua-style wrap).
using System;
using LuaInterface;
using UnityEngine;

public class CharacterPlaneShadowWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(CharacterPlaneShadow), typeof(UnityEngine.MonoBehaviour));
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("CreatePlaneShadow", CreatePlaneShadow);
		L.RegFunction("GetPlaneShadowCamera", GetPlaneShadowCamera);
		L.RegFunction("OpenPlaneShadow", OpenPlaneShadow);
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

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CreatePlaneShadow(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			CharacterPlaneShadow o = CharacterPlaneShadow.CreatePlaneShadow();
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetPlaneShadowCamera(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			Camera o = CharacterPlaneShadow.GetPlaneShadowCamera();
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OpenPlaneShadow(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 6);
			CharacterPlaneShadow obj = (CharacterPlaneShadow)ToLua.CheckObject(L, 1, typeof(CharacterPlaneShadow));
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			Color arg1 = ToLua.ToColor(L, 3);
			Vector4 arg2 = ToLua.ToVector4(L, 4);
			int arg3 = (int)LuaDLL.luaL_checknumber(L, 5);
			ModelData arg4 = (ModelData)ToLua.CheckObject(L, 6, typeof(ModelData));
			bool o = obj.OpenPlaneShadow(arg0, arg1, arg2, arg3, arg4);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
