// Lua binding for ModelData (ToLua-style wrap).
using System;
using LuaInterface;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using System.Timers;

/// <summary>
/// Static adapter that exposes ModelData to Lua. Register builds the class table once. Each private
/// static method below is an entry point Lua can call: it reads arguments from the Lua stack, calls
/// the matching ModelData member, pushes any result, and returns how many values it pushed.
/// </summary>
public class ModelDataWrap
{
	/// <summary>
	/// Run this against a LuaState before any Lua code touches ModelData. BeginClass opens the
	/// class table with object as its base. Each RegFunction binds a Lua-visible name to one
	/// callback below, and RegVar binds a getter/setter pair. EndClass closes the table, so every
	/// registration for this class has to sit between the two calls.
	/// </summary>
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(ModelData), typeof(object));
		// "New" is the Lua-facing constructor. It maps to _CreateModelData rather than to a
		// ModelData method of the same name, so Lua writes ModelData.New() to obtain an instance.
		L.RegFunction("New", _CreateModelData);
		L.RegFunction("Destroy", Destroy);
		L.RegFunction("GetId", GetId);
		L.RegFunction("GetCircleShadow", GetCircleShadow);
		L.RegFunction("SetCircleShadowScale", SetCircleShadowScale);
		L.RegFunction("UseBackNormalRes", UseBackNormalRes);
		L.RegFunction("ChangeElement", ChangeElement);
		L.RegFunction("HaveChangedFashion", HaveChangedFashion);
		L.RegFunction("ChangeToPhysicWorld", ChangeToPhysicWorld);
		L.RegFunction("ChangeToNormalWorld", ChangeToNormalWorld);
		// SetAnimation and SetAnimation2 are separate Lua names with separate callbacks. Each
		// callback picks its own overload by argument count, so the two are not interchangeable
		// even though their first parameters match.
		L.RegFunction("SetAnimation", SetAnimation);
		L.RegFunction("SetAnimation2", SetAnimation2);
		L.RegFunction("GetCurrentAnimationName", GetCurrentAnimationName);
		L.RegFunction("GetCurrentAnimationNormalizedTime", GetCurrentAnimationNormalizedTime);
		L.RegFunction("IsInAnimationPlayingState", IsInAnimationPlayingState);
		L.RegFunction("PlayAnimation", PlayAnimation);
		L.RegFunction("SetBornAnimName", SetBornAnimName);
		L.RegFunction("PauseAnimation", PauseAnimation);
		L.RegFunction("ResumeAnimation", ResumeAnimation);
		L.RegFunction("SetAnimationSpeed", SetAnimationSpeed);
		L.RegFunction("GetAnimateLength", GetAnimateLength);
		L.RegFunction("SetAnimateCrossFade", SetAnimateCrossFade);
		// RegisterAnimCallback and UnRegisterAnimCallback are registered as a pair. The first
		// returns a string and the second takes one.
		L.RegFunction("RegisterAnimCallback", RegisterAnimCallback);
		L.RegFunction("UnRegisterAnimCallback", UnRegisterAnimCallback);
		L.RegFunction("GetInstance", GetInstance);
		L.RegFunction("GetInstanceObj", GetInstanceObj);
		L.RegFunction("IsUsingDummy", IsUsingDummy);
		L.RegFunction("GetTransform", GetTransform);
		L.RegFunction("GetSceneKey", GetSceneKey);
		L.RegFunction("GetPosition", GetPosition);
		L.RegFunction("SetPosition", SetPosition);
		L.RegFunction("SetPositionByDistance", SetPositionByDistance);
		L.RegFunction("SetLocalPosition", SetLocalPosition);
		L.RegFunction("SetCircleShadowOffsetPosition", SetCircleShadowOffsetPosition);
		L.RegFunction("SetScale", SetScale);
		L.RegFunction("SetBoundsCenter", SetBoundsCenter);
		L.RegFunction("SetBoundsSize", SetBoundsSize);
		L.RegFunction("SetSkinMeshRenderBounds", SetSkinMeshRenderBounds);
		L.RegFunction("SetSkinMeshRenderAlwaysUpdate", SetSkinMeshRenderAlwaysUpdate);
		L.RegFunction("SetSkinMeshRenderQuality", SetSkinMeshRenderQuality);
		L.RegFunction("SetLayer", SetLayer);
		L.RegFunction("SmoothDir", SmoothDir);
		L.RegFunction("ImmediateDir", ImmediateDir);
		L.RegFunction("RefreshDir", RefreshDir);
		L.RegFunction("SetRotateZ", SetRotateZ);
		L.RegFunction("SetRotate", SetRotate);
		L.RegFunction("SetRotateByEuler", SetRotateByEuler);
		L.RegFunction("SetLocalRotate", SetLocalRotate);
		L.RegFunction("SetSmoothRotateSpeed", SetSmoothRotateSpeed);
		L.RegFunction("GetForwardDir", GetForwardDir);
		L.RegFunction("GetWantedEulerAngle", GetWantedEulerAngle);
		L.RegFunction("GetWantedEulerAngleWithoutAdjustAngle", GetWantedEulerAngleWithoutAdjustAngle);
		L.RegFunction("GetEntityType", GetEntityType);
		L.RegFunction("GetBoneByName", GetBoneByName);
		L.RegFunction("SetHideObject", SetHideObject);
		L.RegFunction("GetModelHeight", GetModelHeight);
		L.RegFunction("SetFlyMountModel", SetFlyMountModel);
		L.RegFunction("SetNormalEffect", SetNormalEffect);
		L.RegFunction("AddComponent", AddComponent);
		L.RegFunction("ChangeMaterial", ChangeMaterial);
		L.RegFunction("MaterialHasProperty", MaterialHasProperty);
		L.RegFunction("ChangeMaterialShader", ChangeMaterialShader);
		L.RegFunction("ChangeMaterialTexture", ChangeMaterialTexture);
		L.RegFunction("ChangeMaterialColor", ChangeMaterialColor);
		L.RegFunction("ChangeMaterialAlpha", ChangeMaterialAlpha);
		L.RegFunction("ChangeMaterialAlpha2", ChangeMaterialAlpha2);
		L.RegFunction("ChangeMaterialFloat", ChangeMaterialFloat);
		L.RegFunction("ChangeMaterialVector", ChangeMaterialVector);
		L.RegFunction("ChangeMaterialTextureArg", ChangeMaterialTextureArg);
		L.RegFunction("GetPartElementMat", GetPartElementMat);
		L.RegFunction("GetAllElementMat", GetAllElementMat);
		L.RegFunction("OpenWeaponTrail", OpenWeaponTrail);
		L.RegFunction("CloseWeaponTrail", CloseWeaponTrail);
		L.RegFunction("OpenFlashEffect", OpenFlashEffect);
		L.RegFunction("CloseFlashEffect", CloseFlashEffect);
		L.RegFunction("SetBlinkEffect", SetBlinkEffect);
		L.RegFunction("StopBlinkEffect", StopBlinkEffect);
		L.RegFunction("SetBlinkEffectUseCustomFrame", SetBlinkEffectUseCustomFrame);
		L.RegFunction("SetBlinkEffectRimLight", SetBlinkEffectRimLight);
		L.RegFunction("StopBlinkEffectRimLight", StopBlinkEffectRimLight);
		L.RegFunction("SetFadeOutEffect", SetFadeOutEffect);
		L.RegFunction("SetWaveFadeEffect", SetWaveFadeEffect);
		L.RegFunction("SetDynamicDissloveEffect", SetDynamicDissloveEffect);
		L.RegFunction("OpenHeadLight", OpenHeadLight);
		L.RegFunction("CloseHeadLight", CloseHeadLight);
		L.RegFunction("OpenCircleShadow", OpenCircleShadow);
		L.RegFunction("OpenMotionGhost", OpenMotionGhost);
		L.RegFunction("CloseMotionGhost", CloseMotionGhost);
		L.RegFunction("OpenSkillGhost", OpenSkillGhost);
		L.RegFunction("OpenGenGuSystem", OpenGenGuSystem);
		L.RegFunction("LightenByLevel", LightenByLevel);
		L.RegFunction("CloseGenGuSystem", CloseGenGuSystem);
		L.RegFunction("AttachFx", AttachFx);
		L.RegFunction("RemoveAnimFx", RemoveAnimFx);
		L.RegFunction("RemovePlayOnceFx", RemovePlayOnceFx);
		L.RegFunction("RemoveStaticFx", RemoveStaticFx);
		L.RegFunction("RemoveAllAttachedFX", RemoveAllAttachedFX);
		L.RegFunction("HideAllAttachedFx", HideAllAttachedFx);
		L.RegFunction("BindMount", BindMount);
		L.RegFunction("UnBindMount", UnBindMount);
		L.RegFunction("BindModel", BindModel);
		L.RegFunction("UnBindModel", UnBindModel);
		L.RegFunction("AttachObject", AttachObject);
		L.RegFunction("ConstantHighLightOn", ConstantHighLightOn);
		L.RegFunction("ConstantHighLightOff", ConstantHighLightOff);
		L.RegFunction("FlashHighLightOn", FlashHighLightOn);
		L.RegFunction("FlashHighLightOff", FlashHighLightOff);
		// This is the only property binding here. Reading ModelData.AdjustAngleFor2D in Lua calls
		// get_AdjustAngleFor2D, and assigning to it calls set_AdjustAngleFor2D. Both act on a
		// static member, so a change through any route is seen by every ModelData.
		L.RegVar("AdjustAngleFor2D", get_AdjustAngleFor2D, set_AdjustAngleFor2D);
		// Lets Lua's tostring and string formatting describe a ModelData through the shared ToLua
		// helper instead of a callback defined in this class.
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}

	/// <summary>
	/// MonoPInvokeCallback lets ahead-of-time builds such as IL2CPP hand this static method to
	/// native Lua as a function pointer. Every callback in this class carries it and has the
	/// (IntPtr) -&gt; int shape of LuaCSFunction.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateModelData(IntPtr L)
	{
		// Each callback wraps its body in try/catch. A managed exception is then turned into a Lua
		// error by toluaL_exception instead of unwinding through native Lua frames.
		try
		{
			// Called with dot syntax, ModelData.New() leaves the stack empty, so count is 0.
			// Passing anything, for example ModelData.New(1), gives count 1 and reaches the throw
			// branch; no instance is created.
			int count = LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				ModelData obj = new ModelData();
				// Pushes the new instance as userdata and returns 1, which tells Lua that exactly
				// one result is on top of the stack.
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				// luaL_throw raises a Lua error carrying this message. Its int result is returned
				// only to satisfy the callback signature.
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: ModelData.New");
			}
		}
		catch (Exception e)
		{
			// The caught exception becomes a Lua error, so Lua code can trap it with pcall like
			// any other error.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Destroy(IntPtr L)
	{
		try
		{
			// Called with colon syntax, slot 1 holds the ModelData itself. So obj:Destroy() gives
			// count 1 and obj:Destroy(true) gives count 2; the count always includes the receiver.
			int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				// Index 1 must hold a ModelData. CheckObject raises a Lua error for anything else,
				// for example when the method is called with dot syntax on a different value.
				ModelData obj = (ModelData)ToLua.CheckObject(L, 1, typeof(ModelData));
				obj.Destroy();
				// Returning 0 means nothing was pushed, so the Lua call yields no values.
				return 0;
			}
			else if (count == 2)
			{
				ModelData obj = (ModelData)ToLua.CheckObject(L, 1, typeof(ModelData));
				// Slot 2 must supply a boolean, which is passed to the one-parameter Destroy
				// overload. Any count other than 1 or 2 falls to the error branch below.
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
	static int GetId(IntPtr L)
	{
		try
		{
			// CheckArgsCount raises a Lua error unless the stack holds exactly one value, the
			// receiver. obj:GetId(5) therefore fails here before ModelData is touched.
			ToLua.CheckArgsCount(L, 1);
			ModelData obj = (ModelData)ToLua.CheckObject(L, 1, typeof(ModelData));
			int o = obj.GetId();
			// The int result becomes a Lua integer. Returning 1 makes it the single value the Lua
			// call returns.
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetCircleShadow(IntPtr L)
	{
		try
		{
			// Takes only the receiver. The GameObject result goes back through PushObject, the
			// route used here for class-typed results, while Vector3 results use ToLua.Push.
			ToLua.CheckArgsCount(L, 1);
			ModelData obj = (ModelData)ToLua.CheckObject(L, 1, typeof(ModelData));
			GameObject o = obj.GetCircleShadow();
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetCircleShadowScale(IntPtr L)
	{
		try
		{
			// Two slots are required: the receiver and one number.
			ToLua.CheckArgsCount(L, 2);
			ModelData obj = (ModelData)ToLua.CheckObject(L, 1, typeof(ModelData));
			// luaL_checknumber returns a double, which is narrowed to float. For example, Lua's
			// 0.1 reaches SetCircleShadowScale as the nearest float value, not the exact double.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.SetCircleShadowScale(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UseBackNormalRes(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			ModelData obj = (ModelData)ToLua.CheckObject(L, 1, typeof(ModelData));
			// Slot 2 must be a Lua function. CheckLuaFunction wraps it as a LuaFunction object,
			// which is the only argument UseBackNormalRes receives besides its receiver.
			LuaFunction arg0 = ToLua.CheckLuaFunction(L, 2);
			obj.UseBackNormalRes(arg0);
			return 0;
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
			// Three slots: receiver, a VisualPropertyInfo userdata in slot 2, and a Lua function
			// in slot 3. Swapping the last two fails the type check on slot 2.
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
			// The boolean result is pushed as a Lua boolean, so Lua can test it directly in an if
			// statement.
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
	static int ChangeToPhysicWorld(IntPtr L)
	{
		try
		{
			// Takes no argument besides the receiver. ChangeToNormalWorld below follows the same
			// one-slot pattern with no return value.
			ToLua.CheckArgsCount(L, 1);
			ModelData obj = (ModelData)ToLua.CheckObject(L, 1, typeof(ModelData));
			obj.ChangeToPhysicWorld();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ChangeToNormalWorld(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			ModelData obj = (ModelData)ToLua.CheckObject(L, 1, typeof(ModelData));
			obj.ChangeToNormalWorld();
			return 0;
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
			// Overload selection by count. Five slots (receiver, name, wrap mode, cross-fade type,
			// float) call the four-parameter SetAnimation. Six slots add an int and call the
			// five-parameter overload. Any other count throws.
			int count = LuaDLL.lua_gettop(L);

			if (count == 5)
			{
				ModelData obj = (ModelData)ToLua.CheckObject(L, 1, typeof(ModelData));
				string arg0 = ToLua.CheckString(L, 2);
				// Enum arguments arrive as Lua numbers. luaL_checknumber yields a double, (int)
				// truncates it toward zero, and the result is cast to WrapMode without a range
				// check. So 2.9 becomes value 2, and a number with no named member passes through
				// unchanged.
				WrapMode arg1 = (WrapMode)(int)LuaDLL.luaL_checknumber(L, 3);
				// EAnimCrossFadeType is read the same way as the wrap mode: a number truncated to
				// int, then cast.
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
				// The sixth slot exists only in this branch. It is truncated to int, so 3.7 from
				// Lua arrives as 3.
				int arg4 = (int)LuaDLL.luaL_checknumber(L, 6);
				// The boolean from SetAnimation is returned to Lua as its only result in both
				// branches.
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
	static int SetAnimation2(IntPtr L)
	{
		try
		{
			// Same argument shape as SetAnimation plus one extra float in slot 6. Accepted counts
			// are therefore 6 and 7, so a five-value call that works for SetAnimation throws here.
			int count = LuaDLL.lua_gettop(L);

			if (count == 6)
			{
				ModelData obj = (ModelData)ToLua.CheckObject(L, 1, typeof(ModelData));
				string arg0 = ToLua.CheckString(L, 2);
				WrapMode arg1 = (WrapMode)(int)LuaDLL.luaL_checknumber(L, 3);
				EAnimCrossFadeType arg2 = (EAnimCrossFadeType)(int)LuaDLL.luaL_checknumber(L, 4);
				float arg3 = (float)LuaDLL.luaL_checknumber(L, 5);
				// Slot 6 holds the float that separates SetAnimation2 from SetAnimation; it is
				// narrowed from double like the others.
				float arg4 = (float)LuaDLL.luaL_checknumber(L, 6);
				bool o = obj.SetAnimation2(arg0, arg1, arg2, arg3, arg4);
				LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			else if (count == 7)
			{
				ModelData obj = (ModelData)ToLua.CheckObject(L, 1, typeof(ModelData));
				string arg0 = ToLua.CheckString(L, 2);
				WrapMode arg1 = (WrapMode)(int)LuaDLL.luaL_checknumber(L, 3);
				EAnimCrossFadeType arg2 = (EAnimCrossFadeType)(int)LuaDLL.luaL_checknumber(L, 4);
				float arg3 = (float)LuaDLL.luaL_checknumber(L, 5);
				float arg4 = (float)LuaDLL.luaL_checknumber(L, 6);
				// Only the seven-slot form reads slot 7, truncating it to int for the
				// six-parameter overload.
				int arg5 = (int)LuaDLL.luaL_checknumber(L, 7);
				bool o = obj.SetAnimation2(arg0, arg1, arg2, arg3, arg4, arg5);
				LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: ModelData.SetAnimation2");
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
			// lua_pushstring copies the managed string onto the Lua stack as a Lua string.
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
			// The float result is widened to a Lua number, so Lua may see trailing digits from the
			// float-to-double conversion, for example 0.1f shown as 0.10000000149.
			LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsInAnimationPlayingState(IntPtr L)
	{
		try
		{
			// Two slots: receiver and the animation name string to test.
			ToLua.CheckArgsCount(L, 2);
			ModelData obj = (ModelData)ToLua.CheckObject(L, 1, typeof(ModelData));
			string arg0 = ToLua.CheckString(L, 2);
			bool o = obj.IsInAnimationPlayingState(arg0);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int PlayAnimation(IntPtr L)
	{
		try
		{
			// Two slots are required: receiver and a string. ToLua.CheckString raises a Lua error
			// if slot 2 cannot be read as a string.
			ToLua.CheckArgsCount(L, 2);
			ModelData obj = (ModelData)ToLua.CheckObject(L, 1, typeof(ModelData));
			string arg0 = ToLua.CheckString(L, 2);
			obj.PlayAnimation(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetBornAnimName(IntPtr L)
	{
		try
		{
			// Same receiver-plus-string shape as PlayAnimation; the name is passed to
			// SetBornAnimName and nothing is returned to Lua.
			ToLua.CheckArgsCount(L, 2);
			ModelData obj = (ModelData)ToLua.CheckObject(L, 1, typeof(ModelData));
			string arg0 = ToLua.CheckString(L, 2);
			obj.SetBornAnimName(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int PauseAnimation(IntPtr L)
	{
		try
		{
			// Pause and the ResumeAnimation callback below each take only the receiver and push
			// nothing.
			ToLua.CheckArgsCount(L, 1);
			ModelData obj = (ModelData)ToLua.CheckObject(L, 1, typeof(ModelData));
			obj.PauseAnimation();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ResumeAnimation(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			ModelData obj = (ModelData)ToLua.CheckObject(L, 1, typeof(ModelData));
			obj.ResumeAnimation();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetAnimationSpeed(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			ModelData obj = (ModelData)ToLua.CheckObject(L, 1, typeof(ModelData));
			// The speed reaches SetAnimationSpeed as a float narrowed from the Lua double.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.SetAnimationSpeed(arg0);
			return 0;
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
			// Takes a name and returns the float from GetAnimateLength as a Lua number.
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
	static int SetAnimateCrossFade(IntPtr L)
	{
		try
		{
			// Three slots in fixed order: receiver, a name string, then a number narrowed to
			// float.
			ToLua.CheckArgsCount(L, 3);
			ModelData obj = (ModelData)ToLua.CheckObject(L, 1, typeof(ModelData));
			string arg0 = ToLua.CheckString(L, 2);
			float arg1 = (float)LuaDLL.luaL_checknumber(L, 3);
			obj.SetAnimateCrossFade(arg0, arg1);
			return 0;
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
			// Accepts five or six stack values. Five passes a name, a Lua function, a mode and a
			// float to the four-parameter overload. Six also reads a boolean from slot 6 for the
			// five-parameter overload.
			int count = LuaDLL.lua_gettop(L);

			if (count == 5)
			{
				ModelData obj = (ModelData)ToLua.CheckObject(L, 1, typeof(ModelData));
				string arg0 = ToLua.CheckString(L, 2);
				LuaFunction arg1 = ToLua.CheckLuaFunction(L, 3);
				// AnimCBMode is the nested enum on ModelData. Like the other enum arguments here,
				// it is a truncated number cast without a range check.
				ModelData.AnimCBMode arg2 = (ModelData.AnimCBMode)(int)LuaDLL.luaL_checknumber(L, 4);
				float arg3 = (float)LuaDLL.luaL_checknumber(L, 5); // a normalized time; AnimStart/AnimEnd are 0 and 1
				string o = obj.RegisterAnimCallback(arg0, arg1, arg2, arg3);
				// The string returned by RegisterAnimCallback is the Lua call's single result.
				// UnRegisterAnimCallback below accepts a string argument.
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
				// The boolean in slot 6 is read only in the six-value form and forwarded as the
				// last argument.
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
	static int UnRegisterAnimCallback(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			ModelData obj = (ModelData)ToLua.CheckObject(L, 1, typeof(ModelData));
			string arg0 = ToLua.CheckString(L, 2);
			// The boolean result of UnRegisterAnimCallback is handed straight back to Lua.
			bool o = obj.UnRegisterAnimCallback(arg0);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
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
			// The Instance result is pushed as a userdata object, the same way as the GameObject
			// and Transform results nearby.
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
			// Receiver only; the boolean from IsUsingDummy is the single result.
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
	static int GetTransform(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			ModelData obj = (ModelData)ToLua.CheckObject(L, 1, typeof(ModelData));
			Transform o = obj.GetTransform();
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetSceneKey(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			ModelData obj = (ModelData)ToLua.CheckObject(L, 1, typeof(ModelData));
			// The scene key int is pushed as a Lua integer, like GetId above.
			int o = obj.GetSceneKey();
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetPosition(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			ModelData obj = (ModelData)ToLua.CheckObject(L, 1, typeof(ModelData));
			Vector3 o = obj.GetPosition();
			// ToLua.Push is the Vector3 overload used for struct results. Class results elsewhere
			// go through PushObject instead.
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetPosition(IntPtr L)
	{
		try
		{
			// Two forms are accepted. Count 2 reads a Vector3 from slot 2, and count 4 reads three
			// separate numbers from slots 2 to 4. A call such as obj:SetPosition(1, 2) gives count
			// 3 and reaches the throw branch.
			int count = LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				ModelData obj = (ModelData)ToLua.CheckObject(L, 1, typeof(ModelData));
				// ToVector3 converts the Lua value in slot 2 into a Vector3 struct for the
				// single-argument overload.
				Vector3 arg0 = ToLua.ToVector3(L, 2);
				obj.SetPosition(arg0);
				return 0;
			}
			else if (count == 4)
			{
				ModelData obj = (ModelData)ToLua.CheckObject(L, 1, typeof(ModelData));
				float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
				float arg1 = (float)LuaDLL.luaL_checknumber(L, 3);
				float arg2 = (float)LuaDLL.luaL_checknumber(L, 4);
				// The three numbers are narrowed to float and passed in slot order as the first,
				// second and third parameters.
				obj.SetPosition(arg0, arg1, arg2);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: ModelData.SetPosition");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetPositionByDistance(IntPtr L)
	{
		try
		{
			// Unlike SetPosition, this takes only the Vector3 form: exactly two slots.
			ToLua.CheckArgsCount(L, 2);
			ModelData obj = (ModelData)ToLua.CheckObject(L, 1, typeof(ModelData));
			Vector3 arg0 = ToLua.ToVector3(L, 2);
			obj.SetPositionByDistance(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetLocalPosition(IntPtr L)
	{
		try
		{
			// SetLocalPosition takes only the three-number form. Passing a single Vector3 gives
			// count 2 and fails CheckArgsCount.
			ToLua.CheckArgsCount(L, 4);
			ModelData obj = (ModelData)ToLua.CheckObject(L, 1, typeof(ModelData));
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			float arg1 = (float)LuaDLL.luaL_checknumber(L, 3);
			float arg2 = (float)LuaDLL.luaL_checknumber(L, 4);
			obj.SetLocalPosition(arg0, arg1, arg2);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetCircleShadowOffsetPosition(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			ModelData obj = (ModelData)ToLua.CheckObject(L, 1, typeof(ModelData));
			// One Vector3 in slot 2 is forwarded to SetCircleShadowOffsetPosition.
			Vector3 arg0 = ToLua.ToVector3(L, 2);
			obj.SetCircleShadowOffsetPosition(arg0);
			return 0;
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
			// A single number is the only scale input, narrowed to float.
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
	static int SetBoundsCenter(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			ModelData obj = (ModelData)ToLua.CheckObject(L, 1, typeof(ModelData));
			// SetBoundsCenter and SetBoundsSize below share this shape: receiver plus one Vector3.
			Vector3 arg0 = ToLua.ToVector3(L, 2);
			obj.SetBoundsCenter(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetBoundsSize(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			ModelData obj = (ModelData)ToLua.CheckObject(L, 1, typeof(ModelData));
			Vector3 arg0 = ToLua.ToVector3(L, 2);
			obj.SetBoundsSize(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetSkinMeshRenderBounds(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			ModelData obj = (ModelData)ToLua.CheckObject(L, 1, typeof(ModelData));
			// Two Vector3 values are read from slots 2 and 3 and passed in that order. Swapping
			// them in Lua swaps the parameters.
			Vector3 arg0 = ToLua.ToVector3(L, 2);
			Vector3 arg1 = ToLua.ToVector3(L, 3);
			obj.SetSkinMeshRenderBounds(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetSkinMeshRenderAlwaysUpdate(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			ModelData obj = (ModelData)ToLua.CheckObject(L, 1, typeof(ModelData));
			// The boolean in slot 2 is passed straight to SetSkinMeshRenderAlwaysUpdate.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.SetSkinMeshRenderAlwaysUpdate(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetSkinMeshRenderQuality(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			ModelData obj = (ModelData)ToLua.CheckObject(L, 1, typeof(ModelData));
			// SkinQuality is Unity's enum, sent from Lua as its numeric value and cast after
			// truncation to int.
			SkinQuality arg0 = (SkinQuality)(int)LuaDLL.luaL_checknumber(L, 2);
			obj.SetSkinMeshRenderQuality(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetLayer(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			ModelData obj = (ModelData)ToLua.CheckObject(L, 1, typeof(ModelData));
			// The layer arrives as a number truncated toward zero, so 5.9 becomes layer 5.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.SetLayer(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SmoothDir(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			ModelData obj = (ModelData)ToLua.CheckObject(L, 1, typeof(ModelData));
			// SmoothDir and ImmediateDir each take one Vector3 from slot 2 and return nothing.
			Vector3 arg0 = ToLua.ToVector3(L, 2);
			obj.SmoothDir(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ImmediateDir(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			ModelData obj = (ModelData)ToLua.CheckObject(L, 1, typeof(ModelData));
			Vector3 arg0 = ToLua.ToVector3(L, 2);
			obj.ImmediateDir(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RefreshDir(IntPtr L)
	{
		try
		{
			// Receiver only; RefreshDir is called without arguments.
			ToLua.CheckArgsCount(L, 1);
			ModelData obj = (ModelData)ToLua.CheckObject(L, 1, typeof(ModelData));
			obj.RefreshDir();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetRotateZ(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			ModelData obj = (ModelData)ToLua.CheckObject(L, 1, typeof(ModelData));
			// A single number is passed to SetRotateZ as a float.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.SetRotateZ(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetRotate(IntPtr L)
	{
		try
		{
			// Four slots: a Vector3, a float and a Space value. Space is Unity's enum where World
			// is 0 and Self is 1, so Lua passes those numbers.
			ToLua.CheckArgsCount(L, 4);
			ModelData obj = (ModelData)ToLua.CheckObject(L, 1, typeof(ModelData));
			Vector3 arg0 = ToLua.ToVector3(L, 2);
			float arg1 = (float)LuaDLL.luaL_checknumber(L, 3);
			Space arg2 = (Space)(int)LuaDLL.luaL_checknumber(L, 4);
			obj.SetRotate(arg0, arg1, arg2);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetRotateByEuler(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			ModelData obj = (ModelData)ToLua.CheckObject(L, 1, typeof(ModelData));
			// SetRotateByEuler and SetLocalRotate below each forward one Vector3 from slot 2.
			Vector3 arg0 = ToLua.ToVector3(L, 2);
			obj.SetRotateByEuler(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetLocalRotate(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			ModelData obj = (ModelData)ToLua.CheckObject(L, 1, typeof(ModelData));
			Vector3 arg0 = ToLua.ToVector3(L, 2);
			obj.SetLocalRotate(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetSmoothRotateSpeed(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			ModelData obj = (ModelData)ToLua.CheckObject(L, 1, typeof(ModelData));
			// The rotate speed is narrowed from the Lua double to float.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.SetSmoothRotateSpeed(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetForwardDir(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			ModelData obj = (ModelData)ToLua.CheckObject(L, 1, typeof(ModelData));
			// Returns a Vector3 through the struct push path, as GetPosition does.
			Vector3 o = obj.GetForwardDir();
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetWantedEulerAngle(IntPtr L)
	{
		try
		{
			// GetWantedEulerAngle and the WithoutAdjustAngle variant below have the same shape.
			// Each pushes one Vector3 result.
			ToLua.CheckArgsCount(L, 1);
			ModelData obj = (ModelData)ToLua.CheckObject(L, 1, typeof(ModelData));
			Vector3 o = obj.GetWantedEulerAngle();
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetWantedEulerAngleWithoutAdjustAngle(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			ModelData obj = (ModelData)ToLua.CheckObject(L, 1, typeof(ModelData));
			Vector3 o = obj.GetWantedEulerAngleWithoutAdjustAngle();
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetEntityType(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			ModelData obj = (ModelData)ToLua.CheckObject(L, 1, typeof(ModelData));
			EntityType o = obj.GetEntityType();
			// The EntityType enum is pushed as its integer value, so Lua compares it against
			// numbers, not names.
			LuaDLL.lua_pushinteger(L, (int)o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetBoneByName(IntPtr L)
	{
		try
		{
			// Count 2 passes only the bone name. Count 3 also reads a boolean from slot 3 for the
			// two-parameter GetBoneByName. Any other count throws.
			int count = LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				ModelData obj = (ModelData)ToLua.CheckObject(L, 1, typeof(ModelData));
				string arg0 = ToLua.CheckString(L, 2);
				// The Transform result is pushed as a userdata object in both branches.
				Transform o = obj.GetBoneByName(arg0);
				ToLua.PushObject(L, o);
				return 1;
			}
			else if (count == 3)
			{
				ModelData obj = (ModelData)ToLua.CheckObject(L, 1, typeof(ModelData));
				string arg0 = ToLua.CheckString(L, 2);
				bool arg1 = LuaDLL.luaL_checkboolean(L, 3);
				Transform o = obj.GetBoneByName(arg0, arg1);
				ToLua.PushObject(L, o);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: ModelData.GetBoneByName");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetHideObject(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			ModelData obj = (ModelData)ToLua.CheckObject(L, 1, typeof(ModelData));
			// The boolean in slot 2 is the only input to SetHideObject.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.SetHideObject(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetModelHeight(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			ModelData obj = (ModelData)ToLua.CheckObject(L, 1, typeof(ModelData));
			// The model height float is widened to a Lua number for the single result.
			float o = obj.GetModelHeight();
			LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetFlyMountModel(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			ModelData obj = (ModelData)ToLua.CheckObject(L, 1, typeof(ModelData));
			// SetFlyMountModel receives the boolean from slot 2.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.SetFlyMountModel(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetNormalEffect(IntPtr L)
	{
		try
		{
			// Receiver only; SetNormalEffect takes no arguments.
			ToLua.CheckArgsCount(L, 1);
			ModelData obj = (ModelData)ToLua.CheckObject(L, 1, typeof(ModelData));
			obj.SetNormalEffect();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddComponent(IntPtr L)
	{
		try
		{
			// Three slots: a string and a boolean after the receiver. The Component returned by
			// AddComponent is pushed back to Lua as an object.
			ToLua.CheckArgsCount(L, 3);
			ModelData obj = (ModelData)ToLua.CheckObject(L, 1, typeof(ModelData));
			string arg0 = ToLua.CheckString(L, 2);
			bool arg1 = LuaDLL.luaL_checkboolean(L, 3);
			Component o = obj.AddComponent(arg0, arg1);
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ChangeMaterial(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			ModelData obj = (ModelData)ToLua.CheckObject(L, 1, typeof(ModelData));
			// The single string in slot 2 is passed to ChangeMaterial.
			string arg0 = ToLua.CheckString(L, 2);
			obj.ChangeMaterial(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int MaterialHasProperty(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			ModelData obj = (ModelData)ToLua.CheckObject(L, 1, typeof(ModelData));
			// The property name string is checked and the boolean answer is pushed back.
			string arg0 = ToLua.CheckString(L, 2);
			bool o = obj.MaterialHasProperty(arg0);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ChangeMaterialShader(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			ModelData obj = (ModelData)ToLua.CheckObject(L, 1, typeof(ModelData));
			// Slot 2 must hold a Shader userdata; CheckObject raises a Lua error for any other
			// type.
			Shader arg0 = (Shader)ToLua.CheckObject(L, 2, typeof(Shader));
			obj.ChangeMaterialShader(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ChangeMaterialTexture(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			ModelData obj = (ModelData)ToLua.CheckObject(L, 1, typeof(ModelData));
			// Property name in slot 2 and a Texture userdata in slot 3, checked by type.
			string arg0 = ToLua.CheckString(L, 2);
			Texture arg1 = (Texture)ToLua.CheckObject(L, 3, typeof(Texture));
			obj.ChangeMaterialTexture(arg0, arg1);
			return 0;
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
			// ToColor reads slot 3 as a Color value for the named property.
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
	static int ChangeMaterialAlpha(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			ModelData obj = (ModelData)ToLua.CheckObject(L, 1, typeof(ModelData));
			// ChangeMaterialAlpha and ChangeMaterialAlpha2 below both take one number, narrowed to
			// float.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.ChangeMaterialAlpha(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ChangeMaterialAlpha2(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			ModelData obj = (ModelData)ToLua.CheckObject(L, 1, typeof(ModelData));
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.ChangeMaterialAlpha2(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ChangeMaterialFloat(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			ModelData obj = (ModelData)ToLua.CheckObject(L, 1, typeof(ModelData));
			// Name then number, in that slot order.
			string arg0 = ToLua.CheckString(L, 2);
			float arg1 = (float)LuaDLL.luaL_checknumber(L, 3);
			obj.ChangeMaterialFloat(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ChangeMaterialVector(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			ModelData obj = (ModelData)ToLua.CheckObject(L, 1, typeof(ModelData));
			string arg0 = ToLua.CheckString(L, 2);
			// Slot 3 is read as a Vector4 for the named property.
			Vector4 arg1 = ToLua.ToVector4(L, 3);
			obj.ChangeMaterialVector(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ChangeMaterialTextureArg(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 4);
			ModelData obj = (ModelData)ToLua.CheckObject(L, 1, typeof(ModelData));
			// Four slots: a name, then two Vector2 values from slots 3 and 4, passed in that
			// order.
			string arg0 = ToLua.CheckString(L, 2);
			Vector2 arg1 = ToLua.ToVector2(L, 3);
			Vector2 arg2 = ToLua.ToVector2(L, 4);
			obj.ChangeMaterialTextureArg(arg0, arg1, arg2);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetPartElementMat(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			ModelData obj = (ModelData)ToLua.CheckObject(L, 1, typeof(ModelData));
			string arg0 = ToLua.CheckString(L, 2);
			// Looks up by the string in slot 2 and pushes the Material result as an object.
			Material o = obj.GetPartElementMat(arg0);
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetAllElementMat(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			ModelData obj = (ModelData)ToLua.CheckObject(L, 1, typeof(ModelData));
			// The whole Material array is pushed as one userdata value, not unpacked into separate
			// Lua results.
			Material[] o = obj.GetAllElementMat();
			ToLua.PushObject(L, o);
			return 1;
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
			// OpenWeaponTrail and CloseWeaponTrail below each take only the receiver.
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
	static int CloseWeaponTrail(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			ModelData obj = (ModelData)ToLua.CheckObject(L, 1, typeof(ModelData));
			obj.CloseWeaponTrail();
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
			// Four slots: two Colors from slots 2 and 3, then a number narrowed to float.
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
			// Three numbers in slots 2 to 4, each narrowed to float and forwarded in order.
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
	static int StopBlinkEffect(IntPtr L)
	{
		try
		{
			// StopBlinkEffect and SetBlinkEffectUseCustomFrame below take only the receiver.
			ToLua.CheckArgsCount(L, 1);
			ModelData obj = (ModelData)ToLua.CheckObject(L, 1, typeof(ModelData));
			obj.StopBlinkEffect();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetBlinkEffectUseCustomFrame(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			ModelData obj = (ModelData)ToLua.CheckObject(L, 1, typeof(ModelData));
			obj.SetBlinkEffectUseCustomFrame();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetBlinkEffectRimLight(IntPtr L)
	{
		try
		{
			// Five slots: two numbers first, then two Colors in slots 4 and 5. Passing the colors
			// first fails the number check on slot 2.
			ToLua.CheckArgsCount(L, 5);
			ModelData obj = (ModelData)ToLua.CheckObject(L, 1, typeof(ModelData));
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			float arg1 = (float)LuaDLL.luaL_checknumber(L, 3);
			Color arg2 = ToLua.ToColor(L, 4);
			Color arg3 = ToLua.ToColor(L, 5);
			obj.SetBlinkEffectRimLight(arg0, arg1, arg2, arg3);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int StopBlinkEffectRimLight(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			ModelData obj = (ModelData)ToLua.CheckObject(L, 1, typeof(ModelData));
			obj.StopBlinkEffectRimLight();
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
			// Three numbers followed by a Lua function in slot 5. SetWaveFadeEffect below reads
			// the identical shape.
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
	static int SetWaveFadeEffect(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 5);
			ModelData obj = (ModelData)ToLua.CheckObject(L, 1, typeof(ModelData));
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			float arg1 = (float)LuaDLL.luaL_checknumber(L, 3);
			float arg2 = (float)LuaDLL.luaL_checknumber(L, 4);
			LuaFunction arg3 = ToLua.CheckLuaFunction(L, 5);
			obj.SetWaveFadeEffect(arg0, arg1, arg2, arg3);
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
			// Seven slots: three numbers, a Vector4 in slot 5, a string in slot 6 and a Lua
			// function in slot 7, forwarded in that order.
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
	static int OpenHeadLight(IntPtr L)
	{
		try
		{
			// Eight slots: three numbers, a number truncated to int in slot 5, a Color in slot 6,
			// a number in slot 7 and a Vector3 in slot 8.
			ToLua.CheckArgsCount(L, 8);
			ModelData obj = (ModelData)ToLua.CheckObject(L, 1, typeof(ModelData));
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			float arg1 = (float)LuaDLL.luaL_checknumber(L, 3);
			float arg2 = (float)LuaDLL.luaL_checknumber(L, 4);
			int arg3 = (int)LuaDLL.luaL_checknumber(L, 5);
			Color arg4 = ToLua.ToColor(L, 6);
			float arg5 = (float)LuaDLL.luaL_checknumber(L, 7);
			Vector3 arg6 = ToLua.ToVector3(L, 8);
			obj.OpenHeadLight(arg0, arg1, arg2, arg3, arg4, arg5, arg6);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CloseHeadLight(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			ModelData obj = (ModelData)ToLua.CheckObject(L, 1, typeof(ModelData));
			obj.CloseHeadLight();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OpenCircleShadow(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			ModelData obj = (ModelData)ToLua.CheckObject(L, 1, typeof(ModelData));
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			// The boolean from OpenCircleShadow is the single result pushed to Lua.
			bool o = obj.OpenCircleShadow(arg0);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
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
			// Six slots: a boolean, a Color, then three numbers narrowed to float.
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
	static int OpenSkillGhost(IntPtr L)
	{
		try
		{
			// Seven slots. Slot 3 is truncated to int and the other five numbers are narrowed to
			// float.
			ToLua.CheckArgsCount(L, 7);
			ModelData obj = (ModelData)ToLua.CheckObject(L, 1, typeof(ModelData));
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			int arg1 = (int)LuaDLL.luaL_checknumber(L, 3);
			float arg2 = (float)LuaDLL.luaL_checknumber(L, 4);
			float arg3 = (float)LuaDLL.luaL_checknumber(L, 5);
			float arg4 = (float)LuaDLL.luaL_checknumber(L, 6);
			float arg5 = (float)LuaDLL.luaL_checknumber(L, 7);
			obj.OpenSkillGhost(arg0, arg1, arg2, arg3, arg4, arg5);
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
			// Ten slots: six strings in slots 2 to 7, a float in slot 8, and two ints in slots 9
			// and 10 truncated toward zero.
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
	static int LightenByLevel(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			ModelData obj = (ModelData)ToLua.CheckObject(L, 1, typeof(ModelData));
			// The level arrives as a number truncated to int, so 2.5 becomes 2.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.LightenByLevel(arg0);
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
			// Slot 2 must be an AttachFxBuildInfo userdata. The AttachedFX returned is the type
			// that RemovePlayOnceFx and RemoveStaticFx below accept in their slot 2.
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
	static int RemoveAnimFx(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			ModelData obj = (ModelData)ToLua.CheckObject(L, 1, typeof(ModelData));
			obj.RemoveAnimFx();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RemovePlayOnceFx(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			ModelData obj = (ModelData)ToLua.CheckObject(L, 1, typeof(ModelData));
			AttachedFX arg0 = (AttachedFX)ToLua.CheckObject(L, 2, typeof(AttachedFX));
			// Each of the two remove callbacks returns the boolean from ModelData to Lua.
			bool o = obj.RemovePlayOnceFx(arg0);
			LuaDLL.lua_pushboolean(L, o);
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
	static int RemoveAllAttachedFX(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			ModelData obj = (ModelData)ToLua.CheckObject(L, 1, typeof(ModelData));
			// RemoveAllAttachedFX takes only the receiver; HideAllAttachedFx below adds one
			// boolean.
			obj.RemoveAllAttachedFX();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int HideAllAttachedFx(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			ModelData obj = (ModelData)ToLua.CheckObject(L, 1, typeof(ModelData));
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.HideAllAttachedFx(arg0);
			return 0;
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
			// Count 3 passes another ModelData and a Vector3. Count 4 adds a string in slot 4 for
			// the three-parameter BindMount. Any other count throws.
			int count = LuaDLL.lua_gettop(L);

			if (count == 3)
			{
				ModelData obj = (ModelData)ToLua.CheckObject(L, 1, typeof(ModelData));
				// Slot 2 must also be a ModelData, so BindMount always involves two ModelData
				// instances: the receiver and the one passed in.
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
			// UnBindMount and UnBindModel below take only the receiver.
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
	static int BindModel(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			ModelData obj = (ModelData)ToLua.CheckObject(L, 1, typeof(ModelData));
			// FxStickMode is checked with CheckObject, the same way as the ModelData in slot 3,
			// rather than converted from a number as the enum arguments above are.
			FxStickMode arg0 = (FxStickMode)ToLua.CheckObject(L, 2, typeof(FxStickMode));
			ModelData arg1 = (ModelData)ToLua.CheckObject(L, 3, typeof(ModelData));
			bool o = obj.BindModel(arg0, arg1);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UnBindModel(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			ModelData obj = (ModelData)ToLua.CheckObject(L, 1, typeof(ModelData));
			obj.UnBindModel();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AttachObject(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			ModelData obj = (ModelData)ToLua.CheckObject(L, 1, typeof(ModelData));
			// AttachObject reads FxStickMode the same way and requires a GameObject userdata in
			// slot 3.
			FxStickMode arg0 = (FxStickMode)ToLua.CheckObject(L, 2, typeof(FxStickMode));
			GameObject arg1 = (GameObject)ToLua.CheckObject(L, 3, typeof(GameObject));
			bool o = obj.AttachObject(arg0, arg1);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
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
			// ConstantHighLightOn reads one Color from slot 2; ConstantHighLightOff below takes
			// only the receiver.
			Color arg0 = ToLua.ToColor(L, 2);
			obj.ConstantHighLightOn(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ConstantHighLightOff(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			ModelData obj = (ModelData)ToLua.CheckObject(L, 1, typeof(ModelData));
			obj.ConstantHighLightOff();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int FlashHighLightOn(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 4);
			ModelData obj = (ModelData)ToLua.CheckObject(L, 1, typeof(ModelData));
			// Two Colors then a number, in slot order. FlashHighLightOff below takes only the
			// receiver.
			Color arg0 = ToLua.ToColor(L, 2);
			Color arg1 = ToLua.ToColor(L, 3);
			float arg2 = (float)LuaDLL.luaL_checknumber(L, 4);
			obj.FlashHighLightOn(arg0, arg1, arg2);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int FlashHighLightOff(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			ModelData obj = (ModelData)ToLua.CheckObject(L, 1, typeof(ModelData));
			obj.FlashHighLightOff();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_AdjustAngleFor2D(IntPtr L)
	{
		try
		{
			// The getter reads no stack slots and pushes the static float as a Lua number.
			LuaDLL.lua_pushnumber(L, ModelData.AdjustAngleFor2D);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_AdjustAngleFor2D(IntPtr L)
	{
		try
		{
			// The assigned value is read from slot 2; slot 1 is not read. luaL_checknumber raises
			// a Lua error for a non-number, such as a string, before the static member is changed.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			ModelData.AdjustAngleFor2D = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
