/// <summary>
/// Exposes the HUDText component to Lua through ToLua-style callbacks that Lua calls with a native
/// state pointer. Register opens a class table for HUDText with MonoBehaviour as its base. Between
/// BeginClass and EndClass it attaches methods, the equality and tostring metamethods, and
/// getter/setter pairs for two fields. Each callback reads its arguments from fixed Lua stack slots
/// and forwards them to HUDText. It then pushes any result and returns the number of values pushed.
/// Any exception is routed to toluaL_exception instead of escaping into native code.
/// </summary>
public class HUDTextWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		// Registrations made before EndClass attach to this class table, so every RegFunction and
		// RegVar call has to stay between BeginClass and EndClass.
		L.BeginClass(typeof(HUDText), typeof(UnityEngine.MonoBehaviour));
		L.RegFunction("Restart", new LuaInterface.LuaCSFunction(HUDTextWrap.Restart));
		L.RegFunction("UpdateHudText", new LuaInterface.LuaCSFunction(HUDTextWrap.UpdateHudText));
		L.RegFunction("begin", new LuaInterface.LuaCSFunction(HUDTextWrap.begin));
		L.RegFunction("stop", new LuaInterface.LuaCSFunction(HUDTextWrap.stop));
		// Binding __eq makes Lua's == on two HUDText values run op_Equality rather than a raw
		// comparison.
		L.RegFunction("__eq", new LuaInterface.LuaCSFunction(HUDTextWrap.op_Equality));
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
		// RegVar pairs a getter with a setter, so reading or assigning this field from Lua runs
		// the matching callback below.
		L.RegVar("animationName", new LuaInterface.LuaCSFunction(HUDTextWrap.get_animationName), new LuaInterface.LuaCSFunction(HUDTextWrap.set_animationName));
		L.RegVar("animationStartTime", new LuaInterface.LuaCSFunction(HUDTextWrap.get_animationStartTime), new LuaInterface.LuaCSFunction(HUDTextWrap.set_animationStartTime));
		L.RegFunction("GetClassType", new LuaInterface.LuaCSFunction(HUDTextWrap.GetClassType));
		L.EndClass();
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int GetClassType(System.IntPtr L)
	{
		// Returns 1 because exactly one value, the cached Type, is left on the Lua stack.
		LuaInterface.ToLua.Push(L, HUDTextWrap.classType);
		return 1;
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int Restart(System.IntPtr L)
	{
		int result;
		try
		{
			// Exactly one argument is required, the HUDText instance, which a Lua colon call
			// supplies as self; the callback returns 0 because it pushes nothing.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			HUDText hUDText = (HUDText)LuaInterface.ToLua.CheckObject<HUDText>(L, 1);
			hUDText.Restart();
			result = 0;
		}
		catch (System.Exception e)
		{
			// Failures from the argument checks or from Restart itself end up here, and whatever
			// toluaL_exception returns becomes the callback's result.
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int UpdateHudText(System.IntPtr L)
	{
		int result;
		try
		{
			// HUDText.UpdateHudText is static, so the argument count must be zero; calling it with
			// a colon adds self and fails this check.
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			HUDText.UpdateHudText();
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int begin(System.IntPtr L)
	{
		int result;
		try
		{
			// The overload is picked only by argument count: 7 selects the short form, 11 the long
			// form, and any other count, for example 8, reaches luaL_throw.
			int num = LuaInterface.LuaDLL.lua_gettop(L);
			if (num == 7)
			{
				// The short form expects, in order, a GameObject, a number, four AnimationCurves
				// and a Lua function.
				UnityEngine.GameObject parent = (UnityEngine.GameObject)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.GameObject));
				float interval = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				UnityEngine.AnimationCurve scaleCurveX = (UnityEngine.AnimationCurve)LuaInterface.ToLua.CheckObject<UnityEngine.AnimationCurve>(L, 3);
				UnityEngine.AnimationCurve scaleCurveY = (UnityEngine.AnimationCurve)LuaInterface.ToLua.CheckObject<UnityEngine.AnimationCurve>(L, 4);
				UnityEngine.AnimationCurve positionCurveY = (UnityEngine.AnimationCurve)LuaInterface.ToLua.CheckObject<UnityEngine.AnimationCurve>(L, 5);
				UnityEngine.AnimationCurve colorCurveA = (UnityEngine.AnimationCurve)LuaInterface.ToLua.CheckObject<UnityEngine.AnimationCurve>(L, 6);
				// The completion callback must be a real Lua function in slot 7; the new HUDText
				// is pushed back as the single return value.
				LuaInterface.LuaFunction pDoneCompleteCallBack = LuaInterface.ToLua.CheckLuaFunction(L, 7);
				HUDText o = HUDText.begin(parent, interval, scaleCurveX, scaleCurveY, positionCurveY, colorCurveA, pDoneCompleteCallBack);
				LuaInterface.ToLua.Push(L, o);
				result = 1;
			}
			else if (num == 11)
			{
				UnityEngine.GameObject parent2 = (UnityEngine.GameObject)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.GameObject));
				float interval2 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				UnityEngine.AnimationCurve scaleCurveX2 = (UnityEngine.AnimationCurve)LuaInterface.ToLua.CheckObject<UnityEngine.AnimationCurve>(L, 3);
				UnityEngine.AnimationCurve scaleCurveY2 = (UnityEngine.AnimationCurve)LuaInterface.ToLua.CheckObject<UnityEngine.AnimationCurve>(L, 4);
				UnityEngine.AnimationCurve positionCurveY2 = (UnityEngine.AnimationCurve)LuaInterface.ToLua.CheckObject<UnityEngine.AnimationCurve>(L, 5);
				// In the long form, the Y position curve comes before X, and the colour curves run
				// G, B, R, A; the Lua caller must pass them in exactly this slot order.
				UnityEngine.AnimationCurve positionCurveX = (UnityEngine.AnimationCurve)LuaInterface.ToLua.CheckObject<UnityEngine.AnimationCurve>(L, 6);
				UnityEngine.AnimationCurve colorCurveG = (UnityEngine.AnimationCurve)LuaInterface.ToLua.CheckObject<UnityEngine.AnimationCurve>(L, 7);
				UnityEngine.AnimationCurve colorCurveB = (UnityEngine.AnimationCurve)LuaInterface.ToLua.CheckObject<UnityEngine.AnimationCurve>(L, 8);
				UnityEngine.AnimationCurve colorCurveR = (UnityEngine.AnimationCurve)LuaInterface.ToLua.CheckObject<UnityEngine.AnimationCurve>(L, 9);
				UnityEngine.AnimationCurve colorCurveA = (UnityEngine.AnimationCurve)LuaInterface.ToLua.CheckObject<UnityEngine.AnimationCurve>(L, 10);
				LuaInterface.LuaFunction pDoneCompleteCallBack2 = LuaInterface.ToLua.CheckLuaFunction(L, 11);
				HUDText o = HUDText.begin(parent2, interval2, scaleCurveX2, scaleCurveY2, positionCurveY2, positionCurveX, colorCurveG, colorCurveB, colorCurveR, colorCurveA, pDoneCompleteCallBack2);
				LuaInterface.ToLua.Push(L, o);
				result = 1;
			}
			else
			{
				// This reports the wrong argument count as a Lua error whose message names
				// HUDText.begin.
				result = LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: HUDText.begin");
			}
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int stop(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			// Like Restart, this needs only self and pushes nothing.
			HUDText hUDText = (HUDText)LuaInterface.ToLua.CheckObject<HUDText>(L, 1);
			hUDText.stop();
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int op_Equality(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			// ToObject is used instead of a checked fetch, so either side may be any Lua value.
			// Both values are cast to UnityEngine.Object, which means the comparison uses Unity's
			// overloaded == operator.
			UnityEngine.Object x = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Object y = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 2);
			bool b = x == y;
			LuaInterface.LuaDLL.lua_pushboolean(L, b);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_animationName(System.IntPtr L)
	{
		// obj is declared outside the try so the catch can pass it with the nil-index message. If
		// slot 1 holds nil, obj stays null and reading the field throws.
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			HUDText hUDText = (HUDText)obj;
			string animationName = hUDText.animationName;
			LuaInterface.LuaDLL.lua_pushstring(L, animationName);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index animationName on a nil value");
		}
		return result;
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_animationStartTime(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			HUDText hUDText = (HUDText)obj;
			float animationStartTime = hUDText.animationStartTime;
			// The float is widened to double because Lua numbers are pushed as doubles.
			LuaInterface.LuaDLL.lua_pushnumber(L, (double)animationStartTime);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index animationStartTime on a nil value");
		}
		return result;
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_animationName(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			HUDText hUDText = (HUDText)obj;
			// Slot 1 is the instance and slot 2 the new value. CheckString fails when slot 2 is
			// not a string, which leaves the field unchanged.
			string animationName = LuaInterface.ToLua.CheckString(L, 2);
			hUDText.animationName = animationName;
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index animationName on a nil value");
		}
		return result;
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_animationStartTime(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			HUDText hUDText = (HUDText)obj;
			// The Lua double is narrowed to float. A value such as 1.25 survives exactly, while a
			// value with more precision is rounded.
			float animationStartTime = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			hUDText.animationStartTime = animationStartTime;
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index animationStartTime on a nil value");
		}
		return result;
	}
	/// <summary>
	/// This cached Type is the value that GetClassType pushes to Lua.
	/// </summary>
	private static System.Type classType = typeof(HUDText);
}
