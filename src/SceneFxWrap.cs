/*
 * Exposes the SceneFx class to Lua through the tolua binding layer. Register opens a class on the
 * LuaState, maps each Lua name to one static callback here, and closes it with EndClass. Lua then
 * calls those callbacks with the receiver in stack slot 1 and its arguments after it. Most
 * callbacks check the stack, convert Lua values to C# types, forward to the matching SceneFx
 * member and return how many values they pushed back, turning any C# exception into a Lua error.
 * The static classType field backs GetClassType.
 */
using System;
using LuaInterface;

public class SceneFxWrap
{
	public static void Register(LuaState L)
	{
		// SceneFx is registered with System.Object as its Lua base, so its metatable chains to no
		// other wrapped game class.
		L.BeginClass(typeof(SceneFx), typeof(System.Object), null);
		L.RegFunction("Clear", new LuaCSFunction(SceneFxWrap.Clear));
		L.RegFunction("Destroy", new LuaCSFunction(SceneFxWrap.Destroy));
		L.RegFunction("Create", new LuaCSFunction(SceneFxWrap.Create));
		L.RegFunction("CalcTimeOut", new LuaCSFunction(SceneFxWrap.CalcTimeOut));
		L.RegFunction("IsTimeOut", new LuaCSFunction(SceneFxWrap.IsTimeOut));
		L.RegFunction("IsOnceTimeOut", new LuaCSFunction(SceneFxWrap.IsOnceTimeOut));
		L.RegFunction("Play", new LuaCSFunction(SceneFxWrap.Play));
		L.RegFunction("SetPosition", new LuaCSFunction(SceneFxWrap.SetPosition));
		L.RegFunction("SetLocalPosition", new LuaCSFunction(SceneFxWrap.SetLocalPosition));
		L.RegFunction("SetRotate", new LuaCSFunction(SceneFxWrap.SetRotate));
		L.RegFunction("SetRotateZ", new LuaCSFunction(SceneFxWrap.SetRotateZ));
		L.RegFunction("SetAbsoluteZ", new LuaCSFunction(SceneFxWrap.SetAbsoluteZ));
		L.RegFunction("LookAtTarget", new LuaCSFunction(SceneFxWrap.LookAtTarget));
		L.RegFunction("GetPosition", new LuaCSFunction(SceneFxWrap.GetPosition));
		L.RegFunction("SetHideObject", new LuaCSFunction(SceneFxWrap.SetHideObject));
		L.RegFunction("GetGameObject", new LuaCSFunction(SceneFxWrap.GetGameObject));
		L.RegFunction("SetScale", new LuaCSFunction(SceneFxWrap.SetScale));
		L.RegFunction("SetLightningEffect", new LuaCSFunction(SceneFxWrap.SetLightningEffect));
		L.RegFunction("SetMaskDistortionEffect", new LuaCSFunction(SceneFxWrap.SetMaskDistortionEffect));
		L.RegFunction("SetLayer", new LuaCSFunction(SceneFxWrap.SetLayer));
		L.RegFunction("EnableEmission", new LuaCSFunction(SceneFxWrap.EnableEmission));
		L.RegFunction("Pause", new LuaCSFunction(SceneFxWrap.Pause));
		L.RegFunction("Resume", new LuaCSFunction(SceneFxWrap.Resume));
		L.RegFunction("IsFxHideByPerformance", new LuaCSFunction(SceneFxWrap.IsFxHideByPerformance));
		L.RegFunction("GetHideAdvanceEffect", new LuaCSFunction(SceneFxWrap.GetHideAdvanceEffect));
		L.RegFunction("SetPlaySpeed", new LuaCSFunction(SceneFxWrap.SetPlaySpeed));
		L.RegFunction("GetGameobject", new LuaCSFunction(SceneFxWrap.GetGameobject));
		// Lua's SceneFx.New is bound to the private constructor callback; no Lua name matches
		// _CreateSceneFx itself.
		L.RegFunction("New", new LuaCSFunction(SceneFxWrap._CreateSceneFx));
		// __tostring lets Lua's tostring print a SceneFx through tolua's generic helper.
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		// mSceneBuildInfo is a static member of SceneFx, so its getter and setter read and write
		// one value shared by all instances, whatever receiver Lua indexes through.
		L.RegVar("mSceneBuildInfo", new LuaCSFunction(SceneFxWrap.get_mSceneBuildInfo), new LuaCSFunction(SceneFxWrap.set_mSceneBuildInfo));
		// Unlike mSceneBuildInfo, mSuccCallBack is read and written on the indexed instance.
		L.RegVar("mSuccCallBack", new LuaCSFunction(SceneFxWrap.get_mSuccCallBack), new LuaCSFunction(SceneFxWrap.set_mSuccCallBack));
		// Registered as a function rather than a variable: calling it from Lua builds a
		// SceneFx.mSuccessCallBack delegate from a Lua function, which can then be assigned to
		// mSuccCallBack.
		L.RegFunction("mSuccessCallBack", new LuaCSFunction(SceneFxWrap.SceneFx_mSuccessCallBack));
		L.RegFunction("GetClassType", new LuaCSFunction(SceneFxWrap.GetClassType));
		L.EndClass();
	}

	/// <summary>
	/// MonoPInvokeCallback marks the method as invoked from native Lua code, which AOT platforms
	/// need. Only a call with an empty stack builds a SceneFx: SceneFx.New(1) leaves one value and
	/// raises the ctor error, and the colon form SceneFx:New() also fails because it passes the
	/// class table.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateSceneFx(IntPtr L)
	{
		int result;
		try
		{
			int num = LuaDLL.lua_gettop(L);
			if (num == 0)
			{
				SceneFx obj = new SceneFx();
				// PushObject hands the new instance to Lua; returning 1 tells Lua one result was
				// pushed.
				ToLua.PushObject(L, obj);
				result = 1;
			}
			else
			{
				result = LuaDLL.luaL_throw(L, "invalid arguments to ctor method: SceneFx.New");
			}
		}
		catch (Exception e)
		{
			// The caught C# exception is converted into a Lua error instead of escaping into
			// native code.
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		// Ignores any arguments and pushes the cached classType, the System.Type of SceneFx.
		ToLua.Push(L, SceneFxWrap.classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Clear(IntPtr L)
	{
		int result;
		try
		{
			// Exactly one value, the receiver, is allowed, so fx.Clear() without self or a call
			// with extra arguments raises a Lua error before Clear runs.
			ToLua.CheckArgsCount(L, 1);
			// CheckObject raises a Lua error when slot 1 is not a SceneFx; the cast only narrows
			// the returned object.
			SceneFx sceneFx = (SceneFx)ToLua.CheckObject<SceneFx>(L, 1);
			sceneFx.Clear();
			// Returning 0 means the Lua call yields no values.
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Destroy(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			SceneFx sceneFx = (SceneFx)ToLua.CheckObject<SceneFx>(L, 1);
			sceneFx.Destroy();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Create(IntPtr L)
	{
		int result;
		try
		{
			// Exactly two values: the receiver and a SceneFxBuildInfo; a value of another type in
			// slot 2 fails in CheckObject.
			ToLua.CheckArgsCount(L, 2);
			SceneFx sceneFx = (SceneFx)ToLua.CheckObject<SceneFx>(L, 1);
			SceneFxBuildInfo sceneFxBuildInfo = (SceneFxBuildInfo)ToLua.CheckObject<SceneFxBuildInfo>(L, 2);
			sceneFx.Create(sceneFxBuildInfo);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int CalcTimeOut(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			SceneFx sceneFx = (SceneFx)ToLua.CheckObject<SceneFx>(L, 1);
			sceneFx.CalcTimeOut();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int IsTimeOut(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			SceneFx sceneFx = (SceneFx)ToLua.CheckObject<SceneFx>(L, 1);
			bool b = sceneFx.IsTimeOut();
			// The C# bool becomes a Lua boolean, the single return value.
			LuaDLL.lua_pushboolean(L, b);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int IsOnceTimeOut(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			SceneFx sceneFx = (SceneFx)ToLua.CheckObject<SceneFx>(L, 1);
			// luaL_checknumber yields a double, narrowed to float for timeSpan.
			float timeSpan = (float)LuaDLL.luaL_checknumber(L, 2);
			bool b = sceneFx.IsOnceTimeOut(timeSpan);
			LuaDLL.lua_pushboolean(L, b);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Play(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			SceneFx sceneFx = (SceneFx)ToLua.CheckObject<SceneFx>(L, 1);
			sceneFx.Play();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetPosition(IntPtr L)
	{
		int result;
		try
		{
			// Overloads are told apart by stack size, not types: 2 values mean receiver plus a
			// Vector3, 4 mean receiver plus x, y, z numbers. fx:SetPosition(1, 2, 3) leaves 4
			// values and takes the second branch, while fx:SetPosition(1, 2) leaves 3 and throws.
			int num = LuaDLL.lua_gettop(L);
			if (num == 2)
			{
				SceneFx sceneFx = (SceneFx)ToLua.CheckObject<SceneFx>(L, 1);
				UnityEngine.Vector3 vec = ToLua.ToVector3(L, 2);
				sceneFx.SetPosition(vec);
				result = 0;
			}
			else if (num == 4)
			{
				SceneFx sceneFx = (SceneFx)ToLua.CheckObject<SceneFx>(L, 1);
				float x = (float)LuaDLL.luaL_checknumber(L, 2);
				float y = (float)LuaDLL.luaL_checknumber(L, 3);
				float z = (float)LuaDLL.luaL_checknumber(L, 4);
				sceneFx.SetPosition(x, y, z);
				result = 0;
			}
			else
			{
				// Any other count, such as a Vector3 followed by extra numbers, ends here.
				result = LuaDLL.luaL_throw(L, "invalid arguments to method: SceneFx.SetPosition");
			}
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetLocalPosition(IntPtr L)
	{
		int result;
		try
		{
			// Same count-based dispatch as SetPosition, forwarding to SetLocalPosition.
			int num = LuaDLL.lua_gettop(L);
			if (num == 2)
			{
				SceneFx sceneFx = (SceneFx)ToLua.CheckObject<SceneFx>(L, 1);
				UnityEngine.Vector3 vec = ToLua.ToVector3(L, 2);
				sceneFx.SetLocalPosition(vec);
				result = 0;
			}
			else if (num == 4)
			{
				SceneFx sceneFx = (SceneFx)ToLua.CheckObject<SceneFx>(L, 1);
				float x = (float)LuaDLL.luaL_checknumber(L, 2);
				float y = (float)LuaDLL.luaL_checknumber(L, 3);
				float z = (float)LuaDLL.luaL_checknumber(L, 4);
				sceneFx.SetLocalPosition(x, y, z);
				result = 0;
			}
			else
			{
				result = LuaDLL.luaL_throw(L, "invalid arguments to method: SceneFx.SetLocalPosition");
			}
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetRotate(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 4);
			SceneFx sceneFx = (SceneFx)ToLua.CheckObject<SceneFx>(L, 1);
			UnityEngine.Vector3 vec = ToLua.ToVector3(L, 2);
			float angle = (float)LuaDLL.luaL_checknumber(L, 3);
			// The space number is truncated to int and cast to UnityEngine.Space, so 0 gives
			// Space.World and 1 gives Space.Self.
			UnityEngine.Space space = (UnityEngine.Space)((int)LuaDLL.luaL_checknumber(L, 4));
			sceneFx.SetRotate(vec, angle, space);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetRotateZ(IntPtr L)
	{
		int result;
		try
		{
			// Two values: receiver and an angle number.
			ToLua.CheckArgsCount(L, 2);
			SceneFx sceneFx = (SceneFx)ToLua.CheckObject<SceneFx>(L, 1);
			float angle = (float)LuaDLL.luaL_checknumber(L, 2);
			sceneFx.SetRotateZ(angle);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetAbsoluteZ(IntPtr L)
	{
		int result;
		try
		{
			// Two values: receiver and a number passed on as angle.
			ToLua.CheckArgsCount(L, 2);
			SceneFx sceneFx = (SceneFx)ToLua.CheckObject<SceneFx>(L, 1);
			float angle = (float)LuaDLL.luaL_checknumber(L, 2);
			sceneFx.SetAbsoluteZ(angle);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int LookAtTarget(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 3);
			SceneFx sceneFx = (SceneFx)ToLua.CheckObject<SceneFx>(L, 1);
			UnityEngine.Vector3 targetPos = ToLua.ToVector3(L, 2);
			bool reverse = LuaDLL.luaL_checkboolean(L, 3);
			sceneFx.LookAtTarget(targetPos, reverse);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetPosition(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			SceneFx sceneFx = (SceneFx)ToLua.CheckObject<SceneFx>(L, 1);
			UnityEngine.Vector3 position = sceneFx.GetPosition();
			// The Vector3 result is pushed as the single return value.
			ToLua.Push(L, position);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetHideObject(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			SceneFx sceneFx = (SceneFx)ToLua.CheckObject<SceneFx>(L, 1);
			bool flag = LuaDLL.luaL_checkboolean(L, 2);
			sceneFx.SetHideObject(flag);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetGameObject(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			SceneFx sceneFx = (SceneFx)ToLua.CheckObject<SceneFx>(L, 1);
			UnityEngine.GameObject gameObject = sceneFx.GetGameObject();
			// PushSealed pushes the GameObject result; GetGameobject further down does the same
			// through a separately named SceneFx member.
			ToLua.PushSealed(L, gameObject);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetScale(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			SceneFx sceneFx = (SceneFx)ToLua.CheckObject<SceneFx>(L, 1);
			// A single float, passed on as a uniform scale.
			float scale = (float)LuaDLL.luaL_checknumber(L, 2);
			sceneFx.SetScale(scale);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetLightningEffect(IntPtr L)
	{
		int result;
		try
		{
			// Five overload shapes are chosen first by stack size: 2 values (end position), 3
			// (Transform and Vector3), 6 (position, color, speed, count, duration), 7 (two shapes
			// told apart by type), and 8 (Transform form with speed, duration, count and an extra
			// number). Any other count, or 7 values matching neither typed shape, throws.
			int num = LuaDLL.lua_gettop(L);
			if (num == 2)
			{
				SceneFx sceneFx = (SceneFx)ToLua.CheckObject<SceneFx>(L, 1);
				UnityEngine.Vector3 endPos = ToLua.ToVector3(L, 2);
				sceneFx.SetLightningEffect(endPos);
				result = 0;
			}
			else if (num == 3)
			{
				SceneFx sceneFx = (SceneFx)ToLua.CheckObject<SceneFx>(L, 1);
				UnityEngine.Transform targetA = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 2);
				UnityEngine.Vector3 vec = ToLua.ToVector3(L, 3);
				sceneFx.SetLightningEffect(targetA, vec);
				result = 0;
			}
			else if (num == 6)
			{
				SceneFx sceneFx = (SceneFx)ToLua.CheckObject<SceneFx>(L, 1);
				UnityEngine.Vector3 endPos = ToLua.ToVector3(L, 2);
				UnityEngine.Color color = ToLua.ToColor(L, 3);
				float speed = (float)LuaDLL.luaL_checknumber(L, 4);
				// count is truncated toward zero, so 2.9 becomes 2.
				int count = (int)LuaDLL.luaL_checknumber(L, 5);
				float duration = (float)LuaDLL.luaL_checknumber(L, 6);
				sceneFx.SetLightningEffect(endPos, color, speed, count, duration);
				result = 0;
			}
			else if (num == 7 && TypeChecker.CheckTypes<UnityEngine.Transform, UnityEngine.Vector3, UnityEngine.Color, float, int, float>(L, 2))
			{
				// Reached only when slots 2 to 7 type-check as Transform, Vector3, Color, number,
				// number, number; since CheckTypes already matched them, the reads below use
				// ToObject and lua_tonumber instead of Check calls.
				SceneFx sceneFx = (SceneFx)ToLua.CheckObject<SceneFx>(L, 1);
				UnityEngine.Transform end = (UnityEngine.Transform)ToLua.ToObject(L, 2);
				UnityEngine.Vector3 vec = ToLua.ToVector3(L, 3);
				UnityEngine.Color color = ToLua.ToColor(L, 4);
				float speed = (float)LuaDLL.lua_tonumber(L, 5);
				int num2 = (int)LuaDLL.lua_tonumber(L, 6);
				float duration = (float)LuaDLL.lua_tonumber(L, 7);
				sceneFx.SetLightningEffect(end, vec, color, speed, num2, duration);
				result = 0;
			}
			else if (num == 7 && TypeChecker.CheckTypes<UnityEngine.Vector3, UnityEngine.Color, float, float, int, float>(L, 2))
			{
				// Reached when the Transform-first test failed and slots 2 to 7 match Vector3,
				// Color and four numbers; the extra float in slot 4 is passed as length, moving
				// speed, count and duration one slot later than in the 6-value form.
				SceneFx sceneFx = (SceneFx)ToLua.CheckObject<SceneFx>(L, 1);
				UnityEngine.Vector3 endPos = ToLua.ToVector3(L, 2);
				UnityEngine.Color color = ToLua.ToColor(L, 3);
				float length = (float)LuaDLL.lua_tonumber(L, 4);
				float speed = (float)LuaDLL.lua_tonumber(L, 5);
				int num2 = (int)LuaDLL.lua_tonumber(L, 6);
				float duration = (float)LuaDLL.lua_tonumber(L, 7);
				sceneFx.SetLightningEffect(endPos, color, length, speed, num2, duration);
				result = 0;
			}
			else if (num == 8)
			{
				// Eight values get no type test beyond the Check calls: slot 2 must be a
				// Transform, and here duration comes before count, the reverse of the 6 and 7
				// value forms.
				SceneFx sceneFx = (SceneFx)ToLua.CheckObject<SceneFx>(L, 1);
				UnityEngine.Transform targetA = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 2);
				UnityEngine.Vector3 vec = ToLua.ToVector3(L, 3);
				UnityEngine.Color color = ToLua.ToColor(L, 4);
				float speed = (float)LuaDLL.luaL_checknumber(L, 5);
				float duration = (float)LuaDLL.luaL_checknumber(L, 6);
				int count = (int)LuaDLL.luaL_checknumber(L, 7);
				float param = (float)LuaDLL.luaL_checknumber(L, 8);
				sceneFx.SetLightningEffect(targetA, vec, color, speed, duration, count, param);
				result = 0;
			}
			else
			{
				result = LuaDLL.luaL_throw(L, "invalid arguments to method: SceneFx.SetLightningEffect");
			}
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetMaskDistortionEffect(IntPtr L)
	{
		int result;
		try
		{
			// All ten values are required; there is no shorter form.
			ToLua.CheckArgsCount(L, 10);
			SceneFx sceneFx = (SceneFx)ToLua.CheckObject<SceneFx>(L, 1);
			string distortionLoc = ToLua.CheckString(L, 2);
			float relativeX = (float)LuaDLL.luaL_checknumber(L, 3);
			float relativeY = (float)LuaDLL.luaL_checknumber(L, 4);
			float width = (float)LuaDLL.luaL_checknumber(L, 5);
			float height = (float)LuaDLL.luaL_checknumber(L, 6);
			bool forever = LuaDLL.luaL_checkboolean(L, 7);
			string decayType = ToLua.CheckString(L, 8);
			float speed = (float)LuaDLL.luaL_checknumber(L, 9);
			float duration = (float)LuaDLL.luaL_checknumber(L, 10);
			sceneFx.SetMaskDistortionEffect(distortionLoc, relativeX, relativeY, width, height, forever, decayType, speed, duration);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetLayer(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			SceneFx sceneFx = (SceneFx)ToLua.CheckObject<SceneFx>(L, 1);
			// The layer number is truncated to int, so 8.5 becomes 8.
			int layerR = (int)LuaDLL.luaL_checknumber(L, 2);
			sceneFx.SetLayer(layerR);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int EnableEmission(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			SceneFx sceneFx = (SceneFx)ToLua.CheckObject<SceneFx>(L, 1);
			bool enable = LuaDLL.luaL_checkboolean(L, 2);
			// The boolean from slot 2 is forwarded unchanged as enable.
			sceneFx.EnableEmission(enable);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Pause(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			SceneFx sceneFx = (SceneFx)ToLua.CheckObject<SceneFx>(L, 1);
			sceneFx.Pause();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Resume(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			SceneFx sceneFx = (SceneFx)ToLua.CheckObject<SceneFx>(L, 1);
			sceneFx.Resume();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int IsFxHideByPerformance(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			SceneFx sceneFx = (SceneFx)ToLua.CheckObject<SceneFx>(L, 1);
			bool b = sceneFx.IsFxHideByPerformance();
			LuaDLL.lua_pushboolean(L, b);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetHideAdvanceEffect(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			SceneFx sceneFx = (SceneFx)ToLua.CheckObject<SceneFx>(L, 1);
			// The FxHideStrategy result is pushed as the one return value.
			FxHideStrategy o = sceneFx.GetHideAdvanceEffect();
			ToLua.Push(L, o);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetPlaySpeed(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			SceneFx sceneFx = (SceneFx)ToLua.CheckObject<SceneFx>(L, 1);
			float speed = (float)LuaDLL.luaL_checknumber(L, 2);
			sceneFx.SetPlaySpeed(speed);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetGameobject(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			SceneFx sceneFx = (SceneFx)ToLua.CheckObject<SceneFx>(L, 1);
			// Same forwarding as GetGameObject but calls SceneFx.GetGameobject; both names stay
			// registered for Lua.
			UnityEngine.GameObject gameObject = sceneFx.GetGameobject();
			ToLua.PushSealed(L, gameObject);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_mSceneBuildInfo(IntPtr L)
	{
		int result;
		try
		{
			// Reads the static SceneFx.mSceneBuildInfo, so the receiver in slot 1 is never
			// consulted.
			ToLua.PushObject(L, SceneFx.mSceneBuildInfo);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_mSuccCallBack(IntPtr L)
	{
		// obj is declared outside the try so the catch can pass whatever was read from slot 1 to
		// toluaL_exception together with the nil-index message.
		object obj = null;
		int result;
		try
		{
			// ToObject does no type check; a receiver that is not a SceneFx makes the cast throw,
			// which lands in the catch.
			obj = ToLua.ToObject(L, 1);
			SceneFx sceneFx = (SceneFx)obj;
			SceneFx.mSuccessCallBack o = sceneFx.mSuccCallBack;
			ToLua.Push(L, o);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index mSuccCallBack on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_mSceneBuildInfo(IntPtr L)
	{
		int result;
		try
		{
			// Slot 1 holds the indexed object and slot 2 the assigned value; the assignment
			// replaces the static value seen by all instances.
			SceneFxBuildInfo mSceneBuildInfo = (SceneFxBuildInfo)ToLua.CheckObject<SceneFxBuildInfo>(L, 2);
			SceneFx.mSceneBuildInfo = mSceneBuildInfo;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_mSuccCallBack(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			SceneFx sceneFx = (SceneFx)obj;
			// CheckDelegate reads slot 2 as a SceneFx.mSuccessCallBack delegate, failing into the
			// catch when it cannot.
			SceneFx.mSuccessCallBack mSuccCallBack = (SceneFx.mSuccessCallBack)ToLua.CheckDelegate<SceneFx.mSuccessCallBack>(L, 2);
			sceneFx.mSuccCallBack = mSuccCallBack;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index mSuccCallBack on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SceneFx_mSuccessCallBack(IntPtr L)
	{
		int result;
		try
		{
			// With one value the delegate wraps the Lua function alone; with any other count slot
			// 2 must be a table, which Create binds to the function as its self, for example
			// SceneFx.mSuccessCallBack(handler, obj) for a method-style handler. Values past slot
			// 2 are ignored.
			int num = LuaDLL.lua_gettop(L);
			// Checked before the count branch, so a call with no arguments fails here.
			LuaFunction func = ToLua.CheckLuaFunction(L, 1);
			if (num == 1)
			{
				Delegate d = DelegateTraits<SceneFx.mSuccessCallBack>.Create(func);
				ToLua.Push(L, d);
			}
			else
			{
				LuaTable self = ToLua.CheckLuaTable(L, 2);
				Delegate d2 = DelegateTraits<SceneFx.mSuccessCallBack>.Create(func, self);
				ToLua.Push(L, d2);
			}
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Cached Type returned by GetClassType.
	/// </summary>
	private static Type classType = typeof(SceneFx);
}
