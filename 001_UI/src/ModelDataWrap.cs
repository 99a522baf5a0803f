// Lua binding for ModelData (ToLua-style wrap).
using System;
using LuaInterface;
using UnityEngine;

public class ModelDataWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(ModelData), typeof(object));
		L.RegFunction("Destroy", Destroy);
		L.RegFunction("ChangeElement", ChangeElement);
		L.RegFunction("HaveChangedFashion", HaveChangedFashion);
		L.RegFunction("SetAnimation", SetAnimation);
		L.RegFunction("GetCurrentAnimationName", GetCurrentAnimationName);
		L.RegFunction("GetCurrentAnimationNormalizedTime", GetCurrentAnimationNormalizedTime);
		L.RegFunction("GetAnimateLength", GetAnimateLength);
		L.RegFunction("RegisterAnimCallback", RegisterAnimCallback);
		L.RegFunction("GetInstance", GetInstance);
		L.RegFunction("GetInstanceObj", GetInstanceObj);
		L.RegFunction("IsUsingDummy", IsUsingDummy);
		L.RegFunction("SetScale", SetScale);
		L.RegFunction("GetCopyMaterials", GetCopyMaterials);
		L.RegFunction("ChangeMaterialColor", ChangeMaterialColor);
		L.RegFunction("OpenWeaponTrail", OpenWeaponTrail);
		L.RegFunction("OpenFlashEffect", OpenFlashEffect);
		L.RegFunction("CloseFlashEffect", CloseFlashEffect);
		L.RegFunction("SetBlinkEffect", SetBlinkEffect);
		L.RegFunction("SetFadeOutEffect", SetFadeOutEffect);
		L.RegFunction("SetDynamicDissloveEffect", SetDynamicDissloveEffect);
		L.RegFunction("OpenMotionGhost", OpenMotionGhost);
		L.RegFunction("CloseMotionGhost", CloseMotionGhost);
		L.RegFunction("OpenGenGuSystem", OpenGenGuSystem);
		L.RegFunction("CloseGenGuSystem", CloseGenGuSystem);
		L.RegFunction("AttachFx", AttachFx);
		L.RegFunction("RemoveStaticFx", RemoveStaticFx);
		L.RegFunction("BindMount", BindMount);
		L.RegFunction("UnBindMount", UnBindMount);
		L.RegFunction("ConstantHighLightOn", ConstantHighLightOn);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Destroy(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				ModelData obj = (ModelData)ToLua.CheckObject(L, 1, typeof(ModelData));
				obj.Destroy();
				return 0;
			}
			else if (count == 2)
			{
				ModelData obj = (ModelData)ToLua.CheckObject(L, 1, typeof(ModelData));
				bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
				obj.Destroy(arg0);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: ModelData.Destroy");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ChangeElement(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			ModelData obj = (ModelData)ToLua.CheckObject(L, 1, typeof(ModelData));
			VisualPropertyInfo arg0 = (VisualPropertyInfo)ToLua.CheckObject(L, 2, typeof(VisualPropertyInfo));
			LuaFunction arg1 = ToLua.CheckLuaFunction(L, 3);
			obj.ChangeElement(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int HaveChangedFashion(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			ModelData obj = (ModelData)ToLua.CheckObject(L, 1, typeof(ModelData));
			bool o = obj.HaveChangedFashion();
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetAnimation(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 5)
			{
				ModelData obj = (ModelData)ToLua.CheckObject(L, 1, typeof(ModelData));
				string arg0 = ToLua.CheckString(L, 2);
				WrapMode arg1 = (WrapMode)(int)LuaDLL.luaL_checknumber(L, 3);
				EAnimCrossFadeType arg2 = (EAnimCrossFadeType)(int)LuaDLL.luaL_checknumber(L, 4);
				float arg3 = (float)LuaDLL.luaL_checknumber(L, 5);
				bool o = obj.SetAnimation(arg0, arg1, arg2, arg3);
				LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			else if (count == 6)
			{
				ModelData obj = (ModelData)ToLua.CheckObject(L, 1, typeof(ModelData));
				string arg0 = ToLua.CheckString(L, 2);
				WrapMode arg1 = (WrapMode)(int)LuaDLL.luaL_checknumber(L, 3);
				EAnimCrossFadeType arg2 = (EAnimCrossFadeType)(int)LuaDLL.luaL_checknumber(L, 4);
				float arg3 = (float)LuaDLL.luaL_checknumber(L, 5);
				int arg4 = (int)LuaDLL.luaL_checknumber(L, 6);
				bool o = obj.SetAnimation(arg0, arg1, arg2, arg3, arg4);
				LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: ModelData.SetAnimation");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetCurrentAnimationName(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			ModelData obj = (ModelData)ToLua.CheckObject(L, 1, typeof(ModelData));
			string o = obj.GetCurrentAnimationName();
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetCurrentAnimationNormalizedTime(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			ModelData obj = (ModelData)ToLua.CheckObject(L, 1, typeof(ModelData));
			float o = obj.GetCurrentAnimationNormalizedTime();
			LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetAnimateLength(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			ModelData obj = (ModelData)ToLua.CheckObject(L, 1, typeof(ModelData));
			string arg0 = ToLua.CheckString(L, 2);
			float o = obj.GetAnimateLength(arg0);
			LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RegisterAnimCallback(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 5)
			{
				ModelData obj = (ModelData)ToLua.CheckObject(L, 1, typeof(ModelData));
				string arg0 = ToLua.CheckString(L, 2);
				LuaFunction arg1 = ToLua.CheckLuaFunction(L, 3);
				ModelData.AnimCBMode arg2 = (ModelData.AnimCBMode)(int)LuaDLL.luaL_checknumber(L, 4);
				float arg3 = (float)LuaDLL.luaL_checknumber(L, 5); // a normalized time; AnimStart/AnimEnd are 0 and 1
				string o = obj.RegisterAnimCallback(arg0, arg1, arg2, arg3);
				LuaDLL.lua_pushstring(L, o);
				return 1;
			}
			else if (count == 6)
			{
				ModelData obj = (ModelData)ToLua.CheckObject(L, 1, typeof(ModelData));
				string arg0 = ToLua.CheckString(L, 2);
				LuaFunction arg1 = ToLua.CheckLuaFunction(L, 3);
				ModelData.AnimCBMode arg2 = (ModelData.AnimCBMode)(int)LuaDLL.luaL_checknumber(L, 4);
				float arg3 = (float)LuaDLL.luaL_checknumber(L, 5); // a normalized time; AnimStart/AnimEnd are 0 and 1
				bool arg4 = LuaDLL.luaL_checkboolean(L, 6);
				string o = obj.RegisterAnimCallback(arg0, arg1, arg2, arg3, arg4);
				LuaDLL.lua_pushstring(L, o);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: ModelData.RegisterAnimCallback");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetInstance(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			ModelData obj = (ModelData)ToLua.CheckObject(L, 1, typeof(ModelData));
			Instance o = obj.GetInstance();
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetInstanceObj(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			ModelData obj = (ModelData)ToLua.CheckObject(L, 1, typeof(ModelData));
			GameObject o = obj.GetInstanceObj();
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsUsingDummy(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			ModelData obj = (ModelData)ToLua.CheckObject(L, 1, typeof(ModelData));
			bool o = obj.IsUsingDummy();
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetScale(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			ModelData obj = (ModelData)ToLua.CheckObject(L, 1, typeof(ModelData));
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.SetScale(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetCopyMaterials(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			ModelData obj = (ModelData)ToLua.CheckObject(L, 1, typeof(ModelData));
			Material[] o = obj.GetCopyMaterials();
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ChangeMaterialColor(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			ModelData obj = (ModelData)ToLua.CheckObject(L, 1, typeof(ModelData));
			string arg0 = ToLua.CheckString(L, 2);
			Color arg1 = ToLua.ToColor(L, 3);
			obj.ChangeMaterialColor(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OpenWeaponTrail(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			ModelData obj = (ModelData)ToLua.CheckObject(L, 1, typeof(ModelData));
			obj.OpenWeaponTrail();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OpenFlashEffect(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 4);
			ModelData obj = (ModelData)ToLua.CheckObject(L, 1, typeof(ModelData));
			Color arg0 = ToLua.ToColor(L, 2);
			Color arg1 = ToLua.ToColor(L, 3);
			float arg2 = (float)LuaDLL.luaL_checknumber(L, 4);
			obj.OpenFlashEffect(arg0, arg1, arg2);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CloseFlashEffect(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			ModelData obj = (ModelData)ToLua.CheckObject(L, 1, typeof(ModelData));
			obj.CloseFlashEffect();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetBlinkEffect(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 4);
			ModelData obj = (ModelData)ToLua.CheckObject(L, 1, typeof(ModelData));
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			float arg1 = (float)LuaDLL.luaL_checknumber(L, 3);
			float arg2 = (float)LuaDLL.luaL_checknumber(L, 4);
			obj.SetBlinkEffect(arg0, arg1, arg2);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetFadeOutEffect(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 5);
			ModelData obj = (ModelData)ToLua.CheckObject(L, 1, typeof(ModelData));
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			float arg1 = (float)LuaDLL.luaL_checknumber(L, 3);
			float arg2 = (float)LuaDLL.luaL_checknumber(L, 4);
			LuaFunction arg3 = ToLua.CheckLuaFunction(L, 5);
			obj.SetFadeOutEffect(arg0, arg1, arg2, arg3);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetDynamicDissloveEffect(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 7);
			ModelData obj = (ModelData)ToLua.CheckObject(L, 1, typeof(ModelData));
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			float arg1 = (float)LuaDLL.luaL_checknumber(L, 3);
			float arg2 = (float)LuaDLL.luaL_checknumber(L, 4);
			Vector4 arg3 = ToLua.ToVector4(L, 5);
			string arg4 = ToLua.CheckString(L, 6);
			LuaFunction arg5 = ToLua.CheckLuaFunction(L, 7);
			obj.SetDynamicDissloveEffect(arg0, arg1, arg2, arg3, arg4, arg5);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OpenMotionGhost(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 6);
			ModelData obj = (ModelData)ToLua.CheckObject(L, 1, typeof(ModelData));
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			Color arg1 = ToLua.ToColor(L, 3);
			float arg2 = (float)LuaDLL.luaL_checknumber(L, 4);
			float arg3 = (float)LuaDLL.luaL_checknumber(L, 5);
			float arg4 = (float)LuaDLL.luaL_checknumber(L, 6);
			obj.OpenMotionGhost(arg0, arg1, arg2, arg3, arg4);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CloseMotionGhost(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			ModelData obj = (ModelData)ToLua.CheckObject(L, 1, typeof(ModelData));
			obj.CloseMotionGhost();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OpenGenGuSystem(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 10);
			ModelData obj = (ModelData)ToLua.CheckObject(L, 1, typeof(ModelData));
			string arg0 = ToLua.CheckString(L, 2);
			string arg1 = ToLua.CheckString(L, 3);
			string arg2 = ToLua.CheckString(L, 4);
			string arg3 = ToLua.CheckString(L, 5);
			string arg4 = ToLua.CheckString(L, 6);
			string arg5 = ToLua.CheckString(L, 7);
			float arg6 = (float)LuaDLL.luaL_checknumber(L, 8);
			int arg7 = (int)LuaDLL.luaL_checknumber(L, 9);
			int arg8 = (int)LuaDLL.luaL_checknumber(L, 10);
			obj.OpenGenGuSystem(arg0, arg1, arg2, arg3, arg4, arg5, arg6, arg7, arg8);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CloseGenGuSystem(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			ModelData obj = (ModelData)ToLua.CheckObject(L, 1, typeof(ModelData));
			obj.CloseGenGuSystem();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AttachFx(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			ModelData obj = (ModelData)ToLua.CheckObject(L, 1, typeof(ModelData));
			AttachFxBuildInfo arg0 = (AttachFxBuildInfo)ToLua.CheckObject(L, 2, typeof(AttachFxBuildInfo));
			AttachedFX o = obj.AttachFx(arg0);
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RemoveStaticFx(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			ModelData obj = (ModelData)ToLua.CheckObject(L, 1, typeof(ModelData));
			AttachedFX arg0 = (AttachedFX)ToLua.CheckObject(L, 2, typeof(AttachedFX));
			bool o = obj.RemoveStaticFx(arg0);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int BindMount(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 3)
			{
				ModelData obj = (ModelData)ToLua.CheckObject(L, 1, typeof(ModelData));
				ModelData arg0 = (ModelData)ToLua.CheckObject(L, 2, typeof(ModelData));
				Vector3 arg1 = ToLua.ToVector3(L, 3);
				bool o = obj.BindMount(arg0, arg1);
				LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			else if (count == 4)
			{
				ModelData obj = (ModelData)ToLua.CheckObject(L, 1, typeof(ModelData));
				ModelData arg0 = (ModelData)ToLua.CheckObject(L, 2, typeof(ModelData));
				Vector3 arg1 = ToLua.ToVector3(L, 3);
				string arg2 = ToLua.CheckString(L, 4);
				bool o = obj.BindMount(arg0, arg1, arg2);
				LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: ModelData.BindMount");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UnBindMount(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			ModelData obj = (ModelData)ToLua.CheckObject(L, 1, typeof(ModelData));
			obj.UnBindMount();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ConstantHighLightOn(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			ModelData obj = (ModelData)ToLua.CheckObject(L, 1, typeof(ModelData));
			Color arg0 = ToLua.ToColor(L, 2);
			obj.ConstantHighLightOn(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
