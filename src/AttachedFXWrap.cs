/*
 * Exposes the AttachedFX effect type to Lua scripts through the tolua binding layer. Register
 * declares a Lua class for AttachedFX with object as its base and binds each Lua-visible name to
 * one of the static callbacks below. Each instance callback checks the argument count, requires an
 * AttachedFX in stack slot 1, and converts the remaining slots to C# types. It then forwards to
 * the same-named AttachedFX method and returns how many values it pushed back to Lua. Any C#
 * exception is caught and passed to toluaL_exception, so it surfaces as a Lua error instead of
 * escaping the native callback.
 */
using LuaInterface;

public class AttachedFXWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		// BeginClass opens the class definition, and every RegFunction and RegVar up to EndClass
		// attaches to it, so new bindings must be added between these two calls.
		L.BeginClass(typeof(AttachedFX), typeof(object), null);
		L.RegFunction("TryStartPlay", TryStartPlay);
		L.RegFunction("SetRotate", SetRotate);
		L.RegFunction("SetRotateZ", SetRotateZ);
		L.RegFunction("SetAbsoluteZ", SetAbsoluteZ);
		L.RegFunction("LookAtTarget", LookAtTarget);
		L.RegFunction("SetLightningEffect", SetLightningEffect);
		L.RegFunction("SetMaskDistortionEffect", SetMaskDistortionEffect);
		L.RegFunction("SetHideObject", SetHideObject);
		L.RegFunction("GetGameobject", GetGameobject);
		L.RegFunction("SetLayer", SetLayer);
		L.RegFunction("SetScale", SetScale);
		L.RegFunction("EnableEmission", EnableEmission);
		L.RegFunction("Pause", Pause);
		L.RegFunction("Resume", Resume);
		L.RegFunction("SetPlaySpeed", SetPlaySpeed);
		// Lua's tostring on an instance goes through the shared tolua helper rather than a wrapper
		// defined in this class.
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		// RegVar pairs a getter and setter so Lua can read and assign the static field as if it
		// were a plain member.
		L.RegVar("mStaticBuildInfo", get_mStaticBuildInfo, set_mStaticBuildInfo);
		L.RegFunction("GetClassType", GetClassType);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetClassType(System.IntPtr L)
	{
		// Pushes the cached Type from classType; the return value 1 tells Lua that one result sits
		// on the stack.
		LuaInterface.ToLua.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int TryStartPlay(System.IntPtr L)
	{
		try
		{
			// The single expected argument is self, so Lua must call with colon syntax such as
			// fx:TryStartPlay(); a dot call passes zero arguments and fails the count check.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			AttachedFX obj = (AttachedFX)LuaInterface.ToLua.CheckObject<AttachedFX>(L, 1);
			obj.TryStartPlay();
			return 0;
		}
		catch (System.Exception e)
		{
			// The value returned by toluaL_exception is handed straight back to the Lua runtime as
			// this callback's result.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetRotate(System.IntPtr L)
	{
		try
		{
			// Four slots are expected: self, a vector, a number and a Space value.
			LuaInterface.ToLua.CheckArgsCount(L, 4);
			AttachedFX obj = (AttachedFX)LuaInterface.ToLua.CheckObject<AttachedFX>(L, 1);
			UnityEngine.Vector3 arg0 = LuaInterface.ToLua.ToVector3(L, 2);
			// luaL_checknumber yields a double, which is narrowed to float here.
			float arg1 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			// Space arrives as a Lua number and is truncated to int before the enum cast; for
			// example, passing 1 yields Space.Self and 0 yields Space.World under Unity's enum
			// values.
			UnityEngine.Space arg2 = (UnityEngine.Space)((int)LuaInterface.LuaDLL.luaL_checknumber(L, 4));
			obj.SetRotate(arg0, arg1, arg2);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetRotateZ(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			AttachedFX obj = (AttachedFX)LuaInterface.ToLua.CheckObject<AttachedFX>(L, 1);
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.SetRotateZ(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetAbsoluteZ(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			AttachedFX obj = (AttachedFX)LuaInterface.ToLua.CheckObject<AttachedFX>(L, 1);
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.SetAbsoluteZ(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int LookAtTarget(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			AttachedFX obj = (AttachedFX)LuaInterface.ToLua.CheckObject<AttachedFX>(L, 1);
			UnityEngine.Vector3 arg0 = LuaInterface.ToLua.ToVector3(L, 2);
			// Slot 3 must hold a Lua boolean, and luaL_checkboolean raises a Lua error for other
			// types.
			bool arg1 = LuaInterface.LuaDLL.luaL_checkboolean(L, 3);
			obj.LookAtTarget(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetLightningEffect(System.IntPtr L)
	{
		try
		{
			// The overload is chosen by stack size alone, counting self. With 2 slots it calls
			// (Vector3), with 3 slots (Transform, Vector3), with 6 slots (Vector3, Color, float,
			// int, float), and with 7 slots the Transform-first form of the 6-slot call. Because
			// only the count is tested, a 3-slot call whose slot 2 is not a Transform fails in
			// CheckObject rather than trying another overload.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				AttachedFX obj = (AttachedFX)LuaInterface.ToLua.CheckObject<AttachedFX>(L, 1);
				UnityEngine.Vector3 arg0 = LuaInterface.ToLua.ToVector3(L, 2);
				obj.SetLightningEffect(arg0);
				return 0;
			}
			else if (count == 3)
			{
				AttachedFX obj = (AttachedFX)LuaInterface.ToLua.CheckObject<AttachedFX>(L, 1);
				UnityEngine.Transform arg0 = (UnityEngine.Transform)LuaInterface.ToLua.CheckObject<UnityEngine.Transform>(L, 2);
				UnityEngine.Vector3 arg1 = LuaInterface.ToLua.ToVector3(L, 3);
				obj.SetLightningEffect(arg0, arg1);
				return 0;
			}
			else if (count == 6)
			{
				AttachedFX obj = (AttachedFX)LuaInterface.ToLua.CheckObject<AttachedFX>(L, 1);
				UnityEngine.Vector3 arg0 = LuaInterface.ToLua.ToVector3(L, 2);
				UnityEngine.Color arg1 = LuaInterface.ToLua.ToColor(L, 3);
				float arg2 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
				// The cast truncates toward zero, so a Lua value of 2.7 becomes 2.
				int arg3 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 5);
				float arg4 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 6);
				obj.SetLightningEffect(arg0, arg1, arg2, arg3, arg4);
				return 0;
			}
			else if (count == 7)
			{
				AttachedFX obj = (AttachedFX)LuaInterface.ToLua.CheckObject<AttachedFX>(L, 1);
				UnityEngine.Transform arg0 = (UnityEngine.Transform)LuaInterface.ToLua.CheckObject<UnityEngine.Transform>(L, 2);
				UnityEngine.Vector3 arg1 = LuaInterface.ToLua.ToVector3(L, 3);
				UnityEngine.Color arg2 = LuaInterface.ToLua.ToColor(L, 4);
				float arg3 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 5);
				int arg4 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 6);
				float arg5 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 7);
				obj.SetLightningEffect(arg0, arg1, arg2, arg3, arg4, arg5);
				return 0;
			}
			else
			{
				// Every count other than 2, 3, 6 or 7, such as 4 or 5, ends here with a Lua error
				// naming the method.
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: AttachedFX.SetLightningEffect");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetMaskDistortionEffect(System.IntPtr L)
	{
		try
		{
			// Ten slots hold self plus nine parameters in fixed order: a string, four numbers, a
			// boolean, a string and two numbers. Lua callers must match these positions exactly,
			// because nothing here is optional.
			LuaInterface.ToLua.CheckArgsCount(L, 10);
			AttachedFX obj = (AttachedFX)LuaInterface.ToLua.CheckObject<AttachedFX>(L, 1);
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			float arg1 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			float arg2 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
			float arg3 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 5);
			float arg4 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 6);
			bool arg5 = LuaInterface.LuaDLL.luaL_checkboolean(L, 7);
			string arg6 = LuaInterface.ToLua.CheckString(L, 8);
			float arg7 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 9);
			float arg8 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 10);
			obj.SetMaskDistortionEffect(arg0, arg1, arg2, arg3, arg4, arg5, arg6, arg7, arg8);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetHideObject(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			AttachedFX obj = (AttachedFX)LuaInterface.ToLua.CheckObject<AttachedFX>(L, 1);
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.SetHideObject(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetGameobject(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			AttachedFX obj = (AttachedFX)LuaInterface.ToLua.CheckObject<AttachedFX>(L, 1);
			UnityEngine.GameObject o = obj.GetGameobject();
			// The returned GameObject is pushed onto the Lua stack, and the return value 1 reports
			// that single result.
			LuaInterface.ToLua.PushSealed(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetLayer(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			AttachedFX obj = (AttachedFX)LuaInterface.ToLua.CheckObject<AttachedFX>(L, 1);
			// The layer number is truncated to int, so 8.9 from Lua becomes layer 8.
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.SetLayer(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetScale(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			AttachedFX obj = (AttachedFX)LuaInterface.ToLua.CheckObject<AttachedFX>(L, 1);
			// The scale factor is narrowed from double to float before it is forwarded.
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.SetScale(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int EnableEmission(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			AttachedFX obj = (AttachedFX)LuaInterface.ToLua.CheckObject<AttachedFX>(L, 1);
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.EnableEmission(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Pause(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			AttachedFX obj = (AttachedFX)LuaInterface.ToLua.CheckObject<AttachedFX>(L, 1);
			obj.Pause();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Resume(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			AttachedFX obj = (AttachedFX)LuaInterface.ToLua.CheckObject<AttachedFX>(L, 1);
			obj.Resume();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetPlaySpeed(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			AttachedFX obj = (AttachedFX)LuaInterface.ToLua.CheckObject<AttachedFX>(L, 1);
			// Like the other numeric arguments, the speed is read as a double and narrowed to
			// float.
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.SetPlaySpeed(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_mStaticBuildInfo(System.IntPtr L)
	{
		try
		{
			// The getter reads no argument and does not check slot 1, so it returns the one static
			// value whether Lua reaches it through the class table or through an instance.
			LuaInterface.ToLua.PushObject(L, AttachedFX.mStaticBuildInfo);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_mStaticBuildInfo(System.IntPtr L)
	{
		try
		{
			// Slot 1 is left unread and the assigned value is taken from slot 2. Any value that is
			// not an AttachFxBuildInfo makes CheckObject raise a Lua error before the static field
			// is changed.
			AttachFxBuildInfo arg0 = (AttachFxBuildInfo)LuaInterface.ToLua.CheckObject<AttachFxBuildInfo>(L, 2);
			AttachedFX.mStaticBuildInfo = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Computed once when this class is initialized and returned by every GetClassType call.
	/// </summary>
	static System.Type classType = typeof(AttachedFX);
}
