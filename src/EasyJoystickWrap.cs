/*
 * Exposes the EasyJoystick component to Lua through tolua. Register builds a Lua class table,
 * chained to MonoBehaviour's, whose string keys map to the static callbacks below. Each callback
 * receives the raw Lua state and reads its arguments from the stack, with the component at index 1
 * for instance members. It then touches the matching C# member and returns how many values it left
 * for Lua. Instance members become get_/set_ pairs, and static events get an EventObject read path
 * and a += / -= write path. One factory per delegate type turns a Lua function into a typed
 * delegate, and most callbacks turn caught exceptions into Lua errors.
 */
using System;
using LuaInterface;
using UnityEngine;


/// <summary>
/// The only state is classType. Register is the public entry point, and the private static methods
/// are callbacks that Lua reaches only through the table Register fills.
/// </summary>
public class EasyJoystickWrap
{
	/// <summary>
	/// Must run during binding setup, before any Lua script indexes an EasyJoystick. Every
	/// RegFunction and RegVar call attaches to the class opened by BeginClass, so these calls must
	/// stay between BeginClass and EndClass. The string keys are what scripts write, and Lua keys
	/// are case-sensitive.
	/// </summary>
	public static void Register(LuaState L)
	{
		// Passing MonoBehaviour as the base means a key missing from this table is looked up in
		// whatever is bound for MonoBehaviour, so inherited members need no entries here.
		L.BeginClass(typeof(EasyJoystick), typeof(UnityEngine.MonoBehaviour));
		L.RegFunction("SetJoyStickSprite", SetJoyStickSprite);
		L.RegFunction("SetTexturePath", SetTexturePath);
		L.RegFunction("SetAreaTextureRect", SetAreaTextureRect);
		L.RegFunction("SetTouchTextureRect", SetTouchTextureRect);
		// Lua consults __eq only when both operands are userdata, so comparing a joystick with nil
		// is decided by Lua itself and never reaches op_Equality.
		L.RegFunction("__eq", op_Equality);
		// The shared ToLua helper backs tostring() and print() on a joystick value in Lua.
		L.RegFunction("__tostring", ToLua.op_ToString);
		// joystickLoadTexture is a static member of EasyJoystick, so its accessors never read a
		// receiver, and a write made through any joystick value replaces the one shared delegate.
		L.RegVar("joystickLoadTexture", get_joystickLoadTexture, set_joystickLoadTexture);
		L.RegVar("enable", get_enable, set_enable);
		L.RegVar("isActivated", get_isActivated, set_isActivated);
		L.RegVar("showDebugRadius", get_showDebugRadius, set_showDebugRadius);
		L.RegVar("useFixedUpdate", get_useFixedUpdate, set_useFixedUpdate);
		L.RegVar("isUseGuiLayout", get_isUseGuiLayout, set_isUseGuiLayout);
		L.RegVar("area", get_area, set_area);
		L.RegVar("deadZone", get_deadZone, set_deadZone);
		L.RegVar("resetFingerExit", get_resetFingerExit, set_resetFingerExit);
		L.RegVar("useBroadcast", get_useBroadcast, set_useBroadcast);
		L.RegVar("messageMode", get_messageMode, set_messageMode);
		L.RegVar("receiverGameObject", get_receiverGameObject, set_receiverGameObject);
		L.RegVar("speed", get_speed, set_speed);
		L.RegVar("enableXaxis", get_enableXaxis, set_enableXaxis);
		L.RegVar("xAxisCharacterController", get_xAxisCharacterController, set_xAxisCharacterController);
		L.RegVar("xAxisGravity", get_xAxisGravity, set_xAxisGravity);
		L.RegVar("xAI", get_xAI, set_xAI);
		L.RegVar("inverseXAxis", get_inverseXAxis, set_inverseXAxis);
		L.RegVar("enableXClamp", get_enableXClamp, set_enableXClamp);
		L.RegVar("clampXMax", get_clampXMax, set_clampXMax);
		L.RegVar("clampXMin", get_clampXMin, set_clampXMin);
		L.RegVar("enableXAutoStab", get_enableXAutoStab, set_enableXAutoStab);
		L.RegVar("enableYaxis", get_enableYaxis, set_enableYaxis);
		L.RegVar("yAxisCharacterController", get_yAxisCharacterController, set_yAxisCharacterController);
		L.RegVar("yAxisGravity", get_yAxisGravity, set_yAxisGravity);
		L.RegVar("yAI", get_yAI, set_yAI);
		L.RegVar("inverseYAxis", get_inverseYAxis, set_inverseYAxis);
		L.RegVar("enableYClamp", get_enableYClamp, set_enableYClamp);
		L.RegVar("clampYMax", get_clampYMax, set_clampYMax);
		L.RegVar("clampYMin", get_clampYMin, set_clampYMin);
		L.RegVar("enableYAutoStab", get_enableYAutoStab, set_enableYAutoStab);
		L.RegVar("enableSmoothing", get_enableSmoothing, set_enableSmoothing);
		L.RegVar("smoothing", get_smoothing, set_smoothing);
		L.RegVar("enableInertia", get_enableInertia, set_enableInertia);
		L.RegVar("inertia", get_inertia, set_inertia);
		L.RegVar("guiDepth", get_guiDepth, set_guiDepth);
		L.RegVar("showZone", get_showZone, set_showZone);
		L.RegVar("showTouch", get_showTouch, set_showTouch);
		L.RegVar("showDeadZone", get_showDeadZone, set_showDeadZone);
		L.RegVar("areaTexture", get_areaTexture, set_areaTexture);
		L.RegVar("areaColor", get_areaColor, set_areaColor);
		L.RegVar("scilentColor", get_scilentColor, set_scilentColor);
		L.RegVar("noActiveColor", get_noActiveColor, set_noActiveColor);
		L.RegVar("touchTexture", get_touchTexture, set_touchTexture);
		L.RegVar("touchColor", get_touchColor, set_touchColor);
		L.RegVar("deadTexture", get_deadTexture, set_deadTexture);
		L.RegVar("showProperties", get_showProperties, set_showProperties);
		L.RegVar("showInteraction", get_showInteraction, set_showInteraction);
		L.RegVar("showAppearance", get_showAppearance, set_showAppearance);
		L.RegVar("showPosition", get_showPosition, set_showPosition);
		L.RegVar("isShow", get_isShow, set_isShow);
		L.RegVar("isOperate", get_isOperate, set_isOperate);
		// Registered with a null setter, so JoystickAxis has a read path from Lua but no write
		// path.
		L.RegVar("JoystickAxis", get_JoystickAxis, null);
		L.RegVar("JoystickTouch", get_JoystickTouch, set_JoystickTouch);
		// JoystickValue is read-only from Lua in the same way as JoystickAxis, because its setter
		// slot is also null.
		L.RegVar("JoystickValue", get_JoystickValue, null);
		L.RegVar("DynamicJoystick", get_DynamicJoystick, set_DynamicJoystick);
		L.RegVar("JoyAnchor", get_JoyAnchor, set_JoyAnchor);
		L.RegVar("JoystickPositionOffset", get_JoystickPositionOffset, set_JoystickPositionOffset);
		L.RegVar("ZoneRadius", get_ZoneRadius, set_ZoneRadius);
		L.RegVar("TouchSize", get_TouchSize, set_TouchSize);
		L.RegVar("RestrictArea", get_RestrictArea, set_RestrictArea);
		L.RegVar("Interaction", get_Interaction, set_Interaction);
		L.RegVar("XAxisTransform", get_XAxisTransform, set_XAxisTransform);
		L.RegVar("XTI", get_XTI, set_XTI);
		L.RegVar("ThresholdX", get_ThresholdX, set_ThresholdX);
		L.RegVar("StabSpeedX", get_StabSpeedX, set_StabSpeedX);
		L.RegVar("YAxisTransform", get_YAxisTransform, set_YAxisTransform);
		L.RegVar("YTI", get_YTI, set_YTI);
		L.RegVar("ThresholdY", get_ThresholdY, set_ThresholdY);
		L.RegVar("StabSpeedY", get_StabSpeedY, set_StabSpeedY);
		// Smoothing and Inertia are separate keys from the lower-case smoothing and inertia
		// registered above. Because Lua keys are case-sensitive, each spelling is bound to its own
		// accessor pair and its own C# member.
		L.RegVar("Smoothing", get_Smoothing, set_Smoothing);
		L.RegVar("Inertia", get_Inertia, set_Inertia);
		// Event keys: reading returns a fresh EventObject for the handler type, and writing
		// accepts only the EventObject that Lua's + or - produces from it. That is how
		// joy.On_JoystickMove = joy.On_JoystickMove + f subscribes f.
		L.RegVar("On_JoystickMoveStart", get_On_JoystickMoveStart, set_On_JoystickMoveStart);
		L.RegVar("On_JoystickMove", get_On_JoystickMove, set_On_JoystickMove);
		L.RegVar("On_JoystickMoveEnd", get_On_JoystickMoveEnd, set_On_JoystickMoveEnd);
		L.RegVar("On_JoystickTouchStart", get_On_JoystickTouchStart, set_On_JoystickTouchStart);
		L.RegVar("On_JoystickTap", get_On_JoystickTap, set_On_JoystickTap);
		L.RegVar("On_JoystickDoubleTap", get_On_JoystickDoubleTap, set_On_JoystickDoubleTap);
		L.RegVar("On_JoystickTouchUp", get_On_JoystickTouchUp, set_On_JoystickTouchUp);
		// Delegate factories are keyed by delegate type name. Each one wraps a Lua function, with
		// an optional self table, into the typed delegate that the events or joystickLoadTexture
		// need.
		L.RegFunction("JoystickLoadTexture", EasyJoystick_JoystickLoadTexture);
		L.RegFunction("JoystickTouchUpHandler", EasyJoystick_JoystickTouchUpHandler);
		L.RegFunction("JoystickDoubleTapHandler", EasyJoystick_JoystickDoubleTapHandler);
		L.RegFunction("JoystickTapHandler", EasyJoystick_JoystickTapHandler);
		L.RegFunction("JoystickTouchStartHandler", EasyJoystick_JoystickTouchStartHandler);
		L.RegFunction("JoystickMoveEndHandler", EasyJoystick_JoystickMoveEndHandler);
		L.RegFunction("JoystickMoveHandler", EasyJoystick_JoystickMoveHandler);
		L.RegFunction("JoystickMoveStartHandler", EasyJoystick_JoystickMoveStartHandler);
		// Lets Lua obtain the System.Type object for EasyJoystick, which is cached in classType.
		L.RegFunction("GetClassType", GetClassType);
		// Closes the class table opened by BeginClass, so registrations have to be made before
		// this call.
		L.EndClass();
	}

    /// <summary>
    /// Computed once when the wrapper type initialises, so GetClassType pushes the same Type object
    /// on every call.
    /// </summary>
    static Type classType = typeof(EasyJoystick);

	/// <summary>
	/// MonoPInvokeCallback marks the method as callable from native code under ahead-of-time
	/// compilation, where Lua's C side calls it through a function pointer. This callback ignores
	/// its arguments and has no try block, and its return value of 1 tells Lua that one result, the
	/// Type, is on the stack.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		ToLua.Push(L, classType);
		return 1;
	}

	/// <summary>
	/// Called with method syntax, joy:SetJoyStickSprite(a, b), so the component is at index 1 and
	/// the two sprites are at 2 and 3. Dot syntax shifts every argument down one slot and fails the
	/// type checks below.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetJoyStickSprite(IntPtr L)
	{
		try
		{
			// The count includes the receiver, hence 3 for a two-argument method. Any other count
			// raises a Lua error before the component is touched.
			ToLua.CheckArgsCount(L, 3);
			EasyJoystick obj = (EasyJoystick)ToLua.CheckObject<EasyJoystick>(L, 1);
			// Both sprites are type-checked before the call, so a bad second argument stops the
			// call and leaves the joystick unchanged even when the first argument was valid.
			UIExFrameASprite arg0 = (UIExFrameASprite)ToLua.CheckObject<UIExFrameASprite>(L, 2);
			UIExFrameASprite arg1 = (UIExFrameASprite)ToLua.CheckObject<UIExFrameASprite>(L, 3);
			obj.SetJoyStickSprite(arg0, arg1);
			// Returns 0 because nothing is pushed back; Lua sees the call as having no results.
			return 0;
		}
		catch (Exception e)
		{
			// Turns the caught exception into a Lua error, so a throw inside SetJoyStickSprite
			// reaches the Lua caller as an error and does not unwind into native code.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Has the same shape as SetJoyStickSprite, but both arguments after the receiver go through
	/// CheckString. A value that cannot be read as a string raises a Lua error before
	/// SetTexturePath runs.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetTexturePath(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			EasyJoystick obj = (EasyJoystick)ToLua.CheckObject<EasyJoystick>(L, 1);
			string arg0 = ToLua.CheckString(L, 2);
			string arg1 = ToLua.CheckString(L, 3);
			obj.SetTexturePath(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Four numbers follow the receiver, which gives a count of 5. luaL_checknumber yields a double
	/// that is narrowed to float, so 0.1 from Lua arrives as about 0.100000001.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetAreaTextureRect(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 5);
			EasyJoystick obj = (EasyJoystick)ToLua.CheckObject<EasyJoystick>(L, 1);
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			float arg1 = (float)LuaDLL.luaL_checknumber(L, 3);
			float arg2 = (float)LuaDLL.luaL_checknumber(L, 4);
			float arg3 = (float)LuaDLL.luaL_checknumber(L, 5);
			// The four floats are forwarded in stack order, index 2 first; their meaning is
			// whatever SetAreaTextureRect assigns to each position.
			obj.SetAreaTextureRect(arg0, arg1, arg2, arg3);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Mirrors SetAreaTextureRect, with the same five-value count check and float narrowing, but
	/// forwards the four numbers to SetTouchTextureRect.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetTouchTextureRect(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 5);
			EasyJoystick obj = (EasyJoystick)ToLua.CheckObject<EasyJoystick>(L, 1);
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			float arg1 = (float)LuaDLL.luaL_checknumber(L, 3);
			float arg2 = (float)LuaDLL.luaL_checknumber(L, 4);
			float arg3 = (float)LuaDLL.luaL_checknumber(L, 5);
			obj.SetTouchTextureRect(arg0, arg1, arg2, arg3);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Backs the __eq metamethod. Both operands are read with ToObject rather than a typed check,
	/// so any two Unity objects that reach it are compared, not only joysticks.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int op_Equality(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			// An operand that is not a UnityEngine.Object makes this cast throw, and the catch
			// reports that as a Lua error.
			UnityEngine.Object arg0 = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)ToLua.ToObject(L, 2);
			// Uses UnityEngine.Object's overloaded ==, which compares the underlying engine
			// objects and treats a destroyed object as equal to null.
			bool o = arg0 == arg1;
			// The boolean result is the single value returned to Lua, hence the return of 1.
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Static getter: nothing is read from the stack, so it returns the shared delegate no matter
	/// which EasyJoystick value Lua indexed.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_joystickLoadTexture(IntPtr L)
	{
		try
		{
			ToLua.Push(L, EasyJoystick.joystickLoadTexture);
			return 1;
		}
		catch (Exception e)
		{
			// Uses the two-argument toluaL_exception form because there is no receiver that could
			// explain the failure as indexing nil.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// This is the instance getter pattern used by the accessors below. It reads the receiver at
	/// index 1, casts it, reads one member, pushes that member and returns 1 for the single result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_enable(IntPtr L)
	{
		// o is declared before the try block so the catch can hand it to toluaL_exception; it
		// stays null when the receiver is nil or was never read.
		object o = null;

		try
		{
			// ToObject does no type check. A nil receiver yields null, so the member read below
			// throws NullReferenceException, while a receiver of another class fails at the cast.
			o = ToLua.ToObject(L, 1);
			EasyJoystick obj = (EasyJoystick)o;
			bool ret = obj.enable;
			// lua_pushboolean gives Lua a real true or false rather than a boxed object.
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			// The receiver and a key-specific message are both passed in. When o is null, tolua
			// reports "attempt to index enable on a nil value"; otherwise it reports the
			// exception's own message.
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index enable on a nil value");
		}
	}

	/// <summary>
	/// Follows the same receiver-first steps as get_enable; only the member read and the key named
	/// in the error text differ.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_isActivated(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EasyJoystick obj = (EasyJoystick)o;
			bool ret = obj.isActivated;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index isActivated on a nil value");
		}
	}

	/// <summary>
	/// Another tolua userdata at index 1, such as a Transform, gets past ToObject but fails the
	/// EasyJoystick cast. Because o is then non-null, the catch reports the cast error and not the
	/// nil-index text.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_showDebugRadius(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EasyJoystick obj = (EasyJoystick)o;
			bool ret = obj.showDebugRadius;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index showDebugRadius on a nil value");
		}
	}

	/// <summary>
	/// Plain boolean read; a receiver passed through Lua's colon or dot syntax reaches index 1
	/// either way because the getter takes no further arguments.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_useFixedUpdate(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EasyJoystick obj = (EasyJoystick)o;
			bool ret = obj.useFixedUpdate;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index useFixedUpdate on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_isUseGuiLayout(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EasyJoystick obj = (EasyJoystick)o;
			bool ret = obj.isUseGuiLayout;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index isUseGuiLayout on a nil value");
		}
	}

	/// <summary>
	/// DynamicArea is an enum nested in EasyJoystick and goes out through ToLua.Push. set_area, by
	/// contrast, takes the enum's numeric value, so scripts that write area pass a number.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_area(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EasyJoystick obj = (EasyJoystick)o;
			EasyJoystick.DynamicArea ret = obj.area;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index area on a nil value");
		}
	}

	/// <summary>
	/// lua_pushnumber widens the float to double, so a stored 0.2f reads in Lua as about
	/// 0.200000003, not exactly 0.2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_deadZone(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EasyJoystick obj = (EasyJoystick)o;
			float ret = obj.deadZone;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index deadZone on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_resetFingerExit(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EasyJoystick obj = (EasyJoystick)o;
			bool ret = obj.resetFingerExit;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index resetFingerExit on a nil value");
		}
	}

	/// <summary>
	/// Boolean flag read in the usual way; its error text names useBroadcast so a failure points at
	/// the right key.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_useBroadcast(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EasyJoystick obj = (EasyJoystick)o;
			bool ret = obj.useBroadcast;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index useBroadcast on a nil value");
		}
	}

	/// <summary>
	/// Broadcast is another nested enum pushed through ToLua.Push; set_messageMode accepts it back
	/// as a number.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_messageMode(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EasyJoystick obj = (EasyJoystick)o;
			EasyJoystick.Broadcast ret = obj.messageMode;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index messageMode on a nil value");
		}
	}

	/// <summary>
	/// PushSealed can be used because GameObject is a sealed class, so the pushed value's runtime
	/// type is always exactly GameObject and needs no lookup of a more derived type.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_receiverGameObject(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EasyJoystick obj = (EasyJoystick)o;
			GameObject ret = obj.receiverGameObject;
			ToLua.PushSealed(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index receiverGameObject on a nil value");
		}
	}

	/// <summary>
	/// ret is a copy of the Vector2 struct, so changing x or y on the value Lua receives does not
	/// change the joystick. To change speed, the whole vector has to be written back through
	/// set_speed.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_speed(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EasyJoystick obj = (EasyJoystick)o;
			Vector2 ret = obj.speed;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index speed on a nil value");
		}
	}

	/// <summary>
	/// The X-axis block starts here, running from enableXaxis to enableXAutoStab; the Y-axis block
	/// after it has the same members with y in place of x.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_enableXaxis(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EasyJoystick obj = (EasyJoystick)o;
			bool ret = obj.enableXaxis;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index enableXaxis on a nil value");
		}
	}

	/// <summary>
	/// CharacterController is a reference type, so Lua receives the same component object the
	/// joystick holds, and calls on it act on that component.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_xAxisCharacterController(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EasyJoystick obj = (EasyJoystick)o;
			CharacterController ret = obj.xAxisCharacterController;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index xAxisCharacterController on a nil value");
		}
	}

	/// <summary>
	/// Float out as a double, with the same widening as deadZone.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_xAxisGravity(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EasyJoystick obj = (EasyJoystick)o;
            float ret = obj.xAxisGravity;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index xAxisGravity on a nil value");
		}
	}

	/// <summary>
	/// AxisInfluenced is the enum type shared by xAI and yAI; the value is pushed through
	/// ToLua.Push, while set_xAI takes a number.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_xAI(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EasyJoystick obj = (EasyJoystick)o;
			EasyJoystick.AxisInfluenced ret = obj.xAI;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index xAI on a nil value");
		}
	}

	/// <summary>
	/// Boolean read of inverseXAxis, with no transformation applied here.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_inverseXAxis(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EasyJoystick obj = (EasyJoystick)o;
			bool ret = obj.inverseXAxis;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index inverseXAxis on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_enableXClamp(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EasyJoystick obj = (EasyJoystick)o;
			bool ret = obj.enableXClamp;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index enableXClamp on a nil value");
		}
	}

	/// <summary>
	/// Pushes the stored maximum as it is; nothing in this class compares clampXMax with clampXMin.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_clampXMax(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EasyJoystick obj = (EasyJoystick)o;
			float ret = obj.clampXMax;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index clampXMax on a nil value");
		}
	}

	/// <summary>
	/// Lower bound of the X clamp pair, read independently of clampXMax.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_clampXMin(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EasyJoystick obj = (EasyJoystick)o;
			float ret = obj.clampXMin;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index clampXMin on a nil value");
		}
	}

	/// <summary>
	/// Last of the X-axis getters; enableXAutoStab is read as a plain boolean.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_enableXAutoStab(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EasyJoystick obj = (EasyJoystick)o;
			bool ret = obj.enableXAutoStab;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index enableXAutoStab on a nil value");
		}
	}

	/// <summary>
	/// The Y-axis getters, from here to get_enableYAutoStab, repeat the X-axis ones member for
	/// member, each with y in place of x.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_enableYaxis(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EasyJoystick obj = (EasyJoystick)o;
			bool ret = obj.enableYaxis;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index enableYaxis on a nil value");
		}
	}

	/// <summary>
	/// Same reference push as get_xAxisCharacterController, for the Y-axis controller.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_yAxisCharacterController(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EasyJoystick obj = (EasyJoystick)o;
			CharacterController ret = obj.yAxisCharacterController;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index yAxisCharacterController on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_yAxisGravity(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EasyJoystick obj = (EasyJoystick)o;
			float ret = obj.yAxisGravity;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index yAxisGravity on a nil value");
		}
	}

	/// <summary>
	/// Reads yAI, the Y-axis counterpart of xAI, of the same AxisInfluenced enum type.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_yAI(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EasyJoystick obj = (EasyJoystick)o;
			EasyJoystick.AxisInfluenced ret = obj.yAI;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index yAI on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_inverseYAxis(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EasyJoystick obj = (EasyJoystick)o;
			bool ret = obj.inverseYAxis;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index inverseYAxis on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_enableYClamp(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EasyJoystick obj = (EasyJoystick)o;
			bool ret = obj.enableYClamp;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index enableYClamp on a nil value");
		}
	}

	/// <summary>
	/// Upper Y clamp bound, pushed as a double without checks against clampYMin.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_clampYMax(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EasyJoystick obj = (EasyJoystick)o;
			float ret = obj.clampYMax;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index clampYMax on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_clampYMin(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EasyJoystick obj = (EasyJoystick)o;
			float ret = obj.clampYMin;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index clampYMin on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_enableYAutoStab(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EasyJoystick obj = (EasyJoystick)o;
			bool ret = obj.enableYAutoStab;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index enableYAutoStab on a nil value");
		}
	}

	/// <summary>
	/// Boolean that accompanies the smoothing vector read in the next getter.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_enableSmoothing(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EasyJoystick obj = (EasyJoystick)o;
			bool ret = obj.enableSmoothing;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index enableSmoothing on a nil value");
		}
	}

	/// <summary>
	/// Reads the lower-case smoothing member. get_Smoothing further down reads the member spelled
	/// with a capital S, which is a separate accessor.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_smoothing(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EasyJoystick obj = (EasyJoystick)o;
			Vector2 ret = obj.smoothing;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index smoothing on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_enableInertia(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EasyJoystick obj = (EasyJoystick)o;
			bool ret = obj.enableInertia;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index enableInertia on a nil value");
		}
	}

	/// <summary>
	/// Reads the lower-case inertia as a Vector2 copy; get_Inertia below reads the capitalised
	/// member.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_inertia(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EasyJoystick obj = (EasyJoystick)o;
			Vector2 ret = obj.inertia;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index inertia on a nil value");
		}
	}

	/// <summary>
	/// guiDepth is an int, so it goes out through lua_pushinteger, the only integer push in this
	/// class.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_guiDepth(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EasyJoystick obj = (EasyJoystick)o;
			int ret = obj.guiDepth;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index guiDepth on a nil value");
		}
	}

	/// <summary>
	/// The showZone, showTouch and showDeadZone getters are plain boolean reads that differ only in
	/// member and message.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_showZone(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EasyJoystick obj = (EasyJoystick)o;
			bool ret = obj.showZone;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index showZone on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_showTouch(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EasyJoystick obj = (EasyJoystick)o;
			bool ret = obj.showTouch;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index showTouch on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_showDeadZone(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EasyJoystick obj = (EasyJoystick)o;
			bool ret = obj.showDeadZone;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index showDeadZone on a nil value");
		}
	}

	/// <summary>
	/// Texture is a reference type, so Lua receives the texture object itself, not a copy of its
	/// pixels.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_areaTexture(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EasyJoystick obj = (EasyJoystick)o;
			Texture ret = obj.areaTexture;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index areaTexture on a nil value");
		}
	}

	/// <summary>
	/// Color is a struct, so the pushed value is a snapshot of areaColor at the moment of reading;
	/// editing it in Lua does not recolour the joystick.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_areaColor(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EasyJoystick obj = (EasyJoystick)o;
			Color ret = obj.areaColor;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index areaColor on a nil value");
		}
	}

	/// <summary>
	/// The Lua key is spelled scilentColor, exactly as the C# member is, and scripts must use that
	/// spelling to reach it.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_scilentColor(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EasyJoystick obj = (EasyJoystick)o;
			Color ret = obj.scilentColor;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index scilentColor on a nil value");
		}
	}

	/// <summary>
	/// Another Color snapshot, taken from noActiveColor.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_noActiveColor(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EasyJoystick obj = (EasyJoystick)o;
			Color ret = obj.noActiveColor;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index noActiveColor on a nil value");
		}
	}

	/// <summary>
	/// Reference push of touchTexture, handled like areaTexture.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_touchTexture(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EasyJoystick obj = (EasyJoystick)o;
			Texture ret = obj.touchTexture;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index touchTexture on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_touchColor(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EasyJoystick obj = (EasyJoystick)o;
			Color ret = obj.touchColor;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index touchColor on a nil value");
		}
	}

	/// <summary>
	/// The deadTexture getter is the third Texture getter, using the same reference push.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_deadTexture(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EasyJoystick obj = (EasyJoystick)o;
			Texture ret = obj.deadTexture;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index deadTexture on a nil value");
		}
	}

	/// <summary>
	/// showProperties, showInteraction, showAppearance and showPosition share identical boolean
	/// getters; only the member read and the message change.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_showProperties(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EasyJoystick obj = (EasyJoystick)o;
			bool ret = obj.showProperties;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index showProperties on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_showInteraction(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EasyJoystick obj = (EasyJoystick)o;
			bool ret = obj.showInteraction;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index showInteraction on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_showAppearance(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EasyJoystick obj = (EasyJoystick)o;
			bool ret = obj.showAppearance;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index showAppearance on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_showPosition(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EasyJoystick obj = (EasyJoystick)o;
			bool ret = obj.showPosition;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index showPosition on a nil value");
		}
	}

	/// <summary>
	/// isShow is read as a boolean; the getter does not tie it to any other flag.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_isShow(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EasyJoystick obj = (EasyJoystick)o;
			bool ret = obj.isShow;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index isShow on a nil value");
		}
	}

	/// <summary>
	/// isOperate is read as a boolean, with its own key in the nil-index message.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_isOperate(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EasyJoystick obj = (EasyJoystick)o;
			bool ret = obj.isOperate;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index isOperate on a nil value");
		}
	}

	/// <summary>
	/// This getter is the only Lua access to JoystickAxis, because Register gives it no setter.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_JoystickAxis(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EasyJoystick obj = (EasyJoystick)o;
			Vector2 ret = obj.JoystickAxis;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index JoystickAxis on a nil value");
		}
	}

	/// <summary>
	/// Unlike JoystickAxis, JoystickTouch also has a setter (set_JoystickTouch), so Lua can read it
	/// here and replace it there.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_JoystickTouch(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EasyJoystick obj = (EasyJoystick)o;
			Vector2 ret = obj.JoystickTouch;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index JoystickTouch on a nil value");
		}
	}

	/// <summary>
	/// JoystickValue is read-only like JoystickAxis and is pushed as a Vector2 copy.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_JoystickValue(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EasyJoystick obj = (EasyJoystick)o;
			Vector2 ret = obj.JoystickValue;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index JoystickValue on a nil value");
		}
	}

	/// <summary>
	/// Boolean read of DynamicJoystick; writes go through set_DynamicJoystick.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_DynamicJoystick(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EasyJoystick obj = (EasyJoystick)o;
			bool ret = obj.DynamicJoystick;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index DynamicJoystick on a nil value");
		}
	}

	/// <summary>
	/// JoystickAnchor is an enum that is pushed through ToLua.Push here, while set_JoyAnchor
	/// expects its number.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_JoyAnchor(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EasyJoystick obj = (EasyJoystick)o;
			EasyJoystick.JoystickAnchor ret = obj.JoyAnchor;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index JoyAnchor on a nil value");
		}
	}

	/// <summary>
	/// Vector2 copy of the position offset, so edits in Lua need a write back through
	/// set_JoystickPositionOffset.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_JoystickPositionOffset(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EasyJoystick obj = (EasyJoystick)o;
			Vector2 ret = obj.JoystickPositionOffset;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index JoystickPositionOffset on a nil value");
		}
	}

	/// <summary>
	/// Float widened to double. A whole number such as 80f reads as exactly 80, because any float
	/// value converts to double without change.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ZoneRadius(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EasyJoystick obj = (EasyJoystick)o;
			float ret = obj.ZoneRadius;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index ZoneRadius on a nil value");
		}
	}

	/// <summary>
	/// TouchSize is a float pushed as a double, in the same way as ZoneRadius.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_TouchSize(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EasyJoystick obj = (EasyJoystick)o;
			float ret = obj.TouchSize;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index TouchSize on a nil value");
		}
	}

	/// <summary>
	/// Boolean read of RestrictArea.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_RestrictArea(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EasyJoystick obj = (EasyJoystick)o;
			bool ret = obj.RestrictArea;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index RestrictArea on a nil value");
		}
	}

	/// <summary>
	/// InteractionType is an enum pushed through ToLua.Push; set_Interaction takes it back as a
	/// number.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Interaction(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EasyJoystick obj = (EasyJoystick)o;
			EasyJoystick.InteractionType ret = obj.Interaction;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Interaction on a nil value");
		}
	}

	/// <summary>
	/// The Transform reference for the X axis is pushed as the live object, so changes Lua makes to
	/// it move that Transform.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_XAxisTransform(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EasyJoystick obj = (EasyJoystick)o;
			Transform ret = obj.XAxisTransform;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index XAxisTransform on a nil value");
		}
	}

	/// <summary>
	/// XTI holds a PropertiesInfluenced enum value for the X side; get_YTI reads the Y counterpart.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_XTI(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EasyJoystick obj = (EasyJoystick)o;
			EasyJoystick.PropertiesInfluenced ret = obj.XTI;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index XTI on a nil value");
		}
	}

	/// <summary>
	/// Float read of ThresholdX, widened to double.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ThresholdX(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EasyJoystick obj = (EasyJoystick)o;
			float ret = obj.ThresholdX;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index ThresholdX on a nil value");
		}
	}

	/// <summary>
	/// Float read of StabSpeedX, widened to double.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_StabSpeedX(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EasyJoystick obj = (EasyJoystick)o;
			float ret = obj.StabSpeedX;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index StabSpeedX on a nil value");
		}
	}

	/// <summary>
	/// Live Transform reference for the Y axis, pushed like XAxisTransform.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_YAxisTransform(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EasyJoystick obj = (EasyJoystick)o;
			Transform ret = obj.YAxisTransform;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index YAxisTransform on a nil value");
		}
	}

	/// <summary>
	/// YTI is the Y-side PropertiesInfluenced value, pushed through ToLua.Push.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_YTI(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EasyJoystick obj = (EasyJoystick)o;
			EasyJoystick.PropertiesInfluenced ret = obj.YTI;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index YTI on a nil value");
		}
	}

	/// <summary>
	/// Float read of ThresholdY.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ThresholdY(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EasyJoystick obj = (EasyJoystick)o;
			float ret = obj.ThresholdY;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index ThresholdY on a nil value");
		}
	}

	/// <summary>
	/// Float read of StabSpeedY.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_StabSpeedY(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EasyJoystick obj = (EasyJoystick)o;
			float ret = obj.StabSpeedY;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index StabSpeedY on a nil value");
		}
	}

	/// <summary>
	/// Capitalised Smoothing key, separate from get_smoothing's lower-case member.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Smoothing(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EasyJoystick obj = (EasyJoystick)o;
			Vector2 ret = obj.Smoothing;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Smoothing on a nil value");
		}
	}

	/// <summary>
	/// Capitalised Inertia key, bound separately from the lower-case inertia.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Inertia(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EasyJoystick obj = (EasyJoystick)o;
			Vector2 ret = obj.Inertia;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Inertia on a nil value");
		}
	}

	/// <summary>
	/// Event getters have no try block and read nothing from the stack. Each read builds a new
	/// EventObject that is given only the handler type, so it carries no subscribers, and Lua's +
	/// or - on it produces the request that set_On_JoystickMoveStart carries out.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_On_JoystickMoveStart(IntPtr L)
	{
		ToLua.Push(L, new EventObject(typeof(EasyJoystick.JoystickMoveStartHandler)));
		return 1;
	}

	/// <summary>
	/// Typed to JoystickMoveHandler, so the delegate later cast in set_On_JoystickMove matches the
	/// event's type.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_On_JoystickMove(IntPtr L)
	{
		ToLua.Push(L, new EventObject(typeof(EasyJoystick.JoystickMoveHandler)));
		return 1;
	}

	/// <summary>
	/// The EventObject is typed to JoystickMoveEndHandler and used with set_On_JoystickMoveEnd.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_On_JoystickMoveEnd(IntPtr L)
	{
		ToLua.Push(L, new EventObject(typeof(EasyJoystick.JoystickMoveEndHandler)));
		return 1;
	}

	/// <summary>
	/// The EventObject is typed to JoystickTouchStartHandler for the touch-start event.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_On_JoystickTouchStart(IntPtr L)
	{
		ToLua.Push(L, new EventObject(typeof(EasyJoystick.JoystickTouchStartHandler)));
		return 1;
	}

	/// <summary>
	/// The EventObject is typed to JoystickTapHandler for the tap event.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_On_JoystickTap(IntPtr L)
	{
		ToLua.Push(L, new EventObject(typeof(EasyJoystick.JoystickTapHandler)));
		return 1;
	}

	/// <summary>
	/// The EventObject is typed to JoystickDoubleTapHandler for the double-tap event.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_On_JoystickDoubleTap(IntPtr L)
	{
		ToLua.Push(L, new EventObject(typeof(EasyJoystick.JoystickDoubleTapHandler)));
		return 1;
	}

	/// <summary>
	/// The EventObject is typed to JoystickTouchUpHandler, and this is the last of the event
	/// getters.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_On_JoystickTouchUp(IntPtr L)
	{
		ToLua.Push(L, new EventObject(typeof(EasyJoystick.JoystickTouchUpHandler)));
		return 1;
	}

	/// <summary>
	/// Static setter: only the new value at index 2 is read. CheckDelegate accepts a value that
	/// tolua can treat as a JoystickLoadTexture delegate and raises a Lua error otherwise.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_joystickLoadTexture(IntPtr L)
	{
		try
		{
			EasyJoystick.JoystickLoadTexture v = (EasyJoystick.JoystickLoadTexture)ToLua.CheckDelegate<EasyJoystick.JoystickLoadTexture>(L, 2);
			// Replaces the static delegate by plain assignment, not +=, so assigning here drops
			// whatever loader was set before.
			EasyJoystick.joystickLoadTexture = v;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// This is the setter pattern: take the receiver from index 1 and the new value from index 2,
	/// assign it, and return 0 because nothing is pushed. No argument count is checked, so anything
	/// beyond index 2 is ignored.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_enable(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EasyJoystick obj = (EasyJoystick)o;
			// luaL_checkboolean requires an actual boolean and does not apply Lua truthiness, so
			// nil or 1 raise an error rather than meaning false or true.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			// The assignment is the last step, so a failed check above leaves enable unchanged.
			obj.enable = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index enable on a nil value");
		}
	}

	/// <summary>
	/// isActivated is written with the same boolean check, and the failure message names
	/// isActivated.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_isActivated(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EasyJoystick obj = (EasyJoystick)o;
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.isActivated = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index isActivated on a nil value");
		}
	}

	/// <summary>
	/// Boolean write of showDebugRadius; a non-boolean value at index 2 errors before the
	/// assignment.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_showDebugRadius(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EasyJoystick obj = (EasyJoystick)o;
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.showDebugRadius = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index showDebugRadius on a nil value");
		}
	}

	/// <summary>
	/// Boolean write of useFixedUpdate.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_useFixedUpdate(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EasyJoystick obj = (EasyJoystick)o;
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.useFixedUpdate = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index useFixedUpdate on a nil value");
		}
	}

	/// <summary>
	/// Boolean write of isUseGuiLayout.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_isUseGuiLayout(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EasyJoystick obj = (EasyJoystick)o;
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.isUseGuiLayout = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index isUseGuiLayout on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_area(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EasyJoystick obj = (EasyJoystick)o;
			// The enum arrives as a Lua number cast straight to DynamicArea. The cast truncates,
			// so 1.9 becomes 1, and it does no range check, so a number with no named member is
			// stored as that raw value.
			EasyJoystick.DynamicArea arg0 = (EasyJoystick.DynamicArea)LuaDLL.luaL_checknumber(L, 2);
			obj.area = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index area on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_deadZone(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EasyJoystick obj = (EasyJoystick)o;
			// luaL_checknumber also accepts numeric strings, so deadZone = "0.3" stores 0.3f; a
			// non-numeric string or nil raises an error.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.deadZone = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index deadZone on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_resetFingerExit(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EasyJoystick obj = (EasyJoystick)o;
			// Boolean write of resetFingerExit, with the usual strict boolean check.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.resetFingerExit = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index resetFingerExit on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_useBroadcast(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EasyJoystick obj = (EasyJoystick)o;
			// Boolean write of useBroadcast.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.useBroadcast = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index useBroadcast on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_messageMode(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EasyJoystick obj = (EasyJoystick)o;
			// Broadcast is set by number and truncated by the cast. For example, passing 2 selects
			// whichever Broadcast member has the value 2.
			EasyJoystick.Broadcast arg0 = (EasyJoystick.Broadcast)LuaDLL.luaL_checknumber(L, 2);
			obj.messageMode = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index messageMode on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_receiverGameObject(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EasyJoystick obj = (EasyJoystick)o;
			// Uses the non-generic CheckObject with an explicit Type, then casts the result to
			// GameObject for the field.
			GameObject arg0 = (GameObject)ToLua.CheckObject(L, 2, typeof(GameObject));
			obj.receiverGameObject = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index receiverGameObject on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_speed(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EasyJoystick obj = (EasyJoystick)o;
			// ToVector2 reads the Lua Vector2 at index 2 into a new struct, and the whole vector
			// replaces speed in one assignment.
			Vector2 arg0 = ToLua.ToVector2(L, 2);
			obj.speed = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index speed on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_enableXaxis(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EasyJoystick obj = (EasyJoystick)o;
			// Boolean write of enableXaxis, the first of the X-axis setters.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.enableXaxis = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index enableXaxis on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_xAxisCharacterController(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EasyJoystick obj = (EasyJoystick)o;
			// CheckObject<CharacterController> validates the component type before it is stored.
			CharacterController arg0 = (CharacterController)ToLua.CheckObject<CharacterController>(L, 2);
			obj.xAxisCharacterController = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index xAxisCharacterController on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_xAxisGravity(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EasyJoystick obj = (EasyJoystick)o;
			// The double is narrowed to float, so 9.81 is stored as about 9.81000042.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.xAxisGravity = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index xAxisGravity on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_xAI(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EasyJoystick obj = (EasyJoystick)o;
			// AxisInfluenced is set by number, with the same truncation and lack of a range check
			// as set_area.
			EasyJoystick.AxisInfluenced arg0 = (EasyJoystick.AxisInfluenced)LuaDLL.luaL_checknumber(L, 2);
			obj.xAI = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index xAI on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_inverseXAxis(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EasyJoystick obj = (EasyJoystick)o;
			// Boolean write of inverseXAxis.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.inverseXAxis = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index inverseXAxis on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_enableXClamp(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EasyJoystick obj = (EasyJoystick)o;
			// Boolean write of enableXClamp.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.enableXClamp = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index enableXClamp on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_clampXMax(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EasyJoystick obj = (EasyJoystick)o;
			// Stored independently of clampXMin; this setter does not keep the two bounds in
			// order.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.clampXMax = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index clampXMax on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_clampXMin(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EasyJoystick obj = (EasyJoystick)o;
			// Lower X bound, narrowed to float like clampXMax.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.clampXMin = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index clampXMin on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_enableXAutoStab(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EasyJoystick obj = (EasyJoystick)o;
			// Boolean write of enableXAutoStab, which closes the X-axis setters.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.enableXAutoStab = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index enableXAutoStab on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_enableYaxis(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EasyJoystick obj = (EasyJoystick)o;
			// The Y-axis setters, from here to set_enableYAutoStab, follow the X-axis ones line
			// for line.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.enableYaxis = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index enableYaxis on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_yAxisCharacterController(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EasyJoystick obj = (EasyJoystick)o;
			// The Y-axis CharacterController is checked by type before assignment.
			CharacterController arg0 = (CharacterController)ToLua.CheckObject<CharacterController>(L, 2);
			obj.yAxisCharacterController = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index yAxisCharacterController on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_yAxisGravity(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EasyJoystick obj = (EasyJoystick)o;
			// The Y gravity value is narrowed from double to float.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.yAxisGravity = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index yAxisGravity on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_yAI(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EasyJoystick obj = (EasyJoystick)o;
			// AxisInfluenced is set by number for the Y axis.
			EasyJoystick.AxisInfluenced arg0 = (EasyJoystick.AxisInfluenced)LuaDLL.luaL_checknumber(L, 2);
			obj.yAI = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index yAI on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_inverseYAxis(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EasyJoystick obj = (EasyJoystick)o;
			// Boolean write of inverseYAxis.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.inverseYAxis = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index inverseYAxis on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_enableYClamp(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EasyJoystick obj = (EasyJoystick)o;
			// Boolean write of enableYClamp.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.enableYClamp = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index enableYClamp on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_clampYMax(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EasyJoystick obj = (EasyJoystick)o;
			// Upper Y bound, set without reference to clampYMin.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.clampYMax = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index clampYMax on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_clampYMin(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EasyJoystick obj = (EasyJoystick)o;
			// Lower Y bound, narrowed to float.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.clampYMin = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index clampYMin on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_enableYAutoStab(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EasyJoystick obj = (EasyJoystick)o;
			// Boolean write of enableYAutoStab.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.enableYAutoStab = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index enableYAutoStab on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_enableSmoothing(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EasyJoystick obj = (EasyJoystick)o;
			// Boolean write of enableSmoothing.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.enableSmoothing = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index enableSmoothing on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_smoothing(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EasyJoystick obj = (EasyJoystick)o;
			// Writes the lower-case smoothing member; set_Smoothing further down writes the
			// capitalised one.
			Vector2 arg0 = ToLua.ToVector2(L, 2);
			obj.smoothing = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index smoothing on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_enableInertia(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EasyJoystick obj = (EasyJoystick)o;
			// Boolean write of enableInertia.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.enableInertia = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index enableInertia on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_inertia(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EasyJoystick obj = (EasyJoystick)o;
			// Writes the lower-case inertia vector as a whole.
			Vector2 arg0 = ToLua.ToVector2(L, 2);
			obj.inertia = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index inertia on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_guiDepth(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EasyJoystick obj = (EasyJoystick)o;
			// The (int) cast truncates toward zero, so 3.7 becomes 3 and -2.5 becomes -2.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.guiDepth = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index guiDepth on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_showZone(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EasyJoystick obj = (EasyJoystick)o;
			// Boolean write of showZone.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.showZone = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index showZone on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_showTouch(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EasyJoystick obj = (EasyJoystick)o;
			// Boolean write of showTouch.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.showTouch = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index showTouch on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_showDeadZone(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EasyJoystick obj = (EasyJoystick)o;
			// Boolean write of showDeadZone.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.showDeadZone = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index showDeadZone on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_areaTexture(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EasyJoystick obj = (EasyJoystick)o;
			// CheckObject<Texture> raises a Lua error when index 2 holds userdata of an unrelated
			// type, such as a GameObject.
			Texture arg0 = (Texture)ToLua.CheckObject<Texture>(L, 2);
			obj.areaTexture = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index areaTexture on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_areaColor(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EasyJoystick obj = (EasyJoystick)o;
			// ToColor reads a Lua Color into a struct, so later edits to the Lua value do not
			// reach areaColor.
			Color arg0 = ToLua.ToColor(L, 2);
			obj.areaColor = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index areaColor on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_scilentColor(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EasyJoystick obj = (EasyJoystick)o;
			// Color write for the member spelled scilentColor.
			Color arg0 = ToLua.ToColor(L, 2);
			obj.scilentColor = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index scilentColor on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_noActiveColor(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EasyJoystick obj = (EasyJoystick)o;
			// Color write of noActiveColor.
			Color arg0 = ToLua.ToColor(L, 2);
			obj.noActiveColor = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index noActiveColor on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_touchTexture(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EasyJoystick obj = (EasyJoystick)o;
			// Texture check and reference assignment for touchTexture.
			Texture arg0 = (Texture)ToLua.CheckObject<Texture>(L, 2);
			obj.touchTexture = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index touchTexture on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_touchColor(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EasyJoystick obj = (EasyJoystick)o;
			// Color write of touchColor.
			Color arg0 = ToLua.ToColor(L, 2);
			obj.touchColor = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index touchColor on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_deadTexture(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EasyJoystick obj = (EasyJoystick)o;
			// Texture check and reference assignment for deadTexture.
			Texture arg0 = (Texture)ToLua.CheckObject<Texture>(L, 2);
			obj.deadTexture = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index deadTexture on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_showProperties(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EasyJoystick obj = (EasyJoystick)o;
			// showProperties, showInteraction, showAppearance and showPosition share this boolean
			// setter shape.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.showProperties = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index showProperties on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_showInteraction(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EasyJoystick obj = (EasyJoystick)o;
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.showInteraction = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index showInteraction on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_showAppearance(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EasyJoystick obj = (EasyJoystick)o;
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.showAppearance = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index showAppearance on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_showPosition(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EasyJoystick obj = (EasyJoystick)o;
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.showPosition = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index showPosition on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_isShow(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EasyJoystick obj = (EasyJoystick)o;
			// Boolean write of isShow.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.isShow = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index isShow on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_isOperate(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EasyJoystick obj = (EasyJoystick)o;
			// Boolean write of isOperate.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.isOperate = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index isOperate on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_JoystickTouch(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EasyJoystick obj = (EasyJoystick)o;
			// JoystickTouch can be written from Lua, unlike JoystickAxis and JoystickValue, and
			// the new vector replaces the current one in a single assignment.
			Vector2 arg0 = ToLua.ToVector2(L, 2);
			obj.JoystickTouch = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index JoystickTouch on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_DynamicJoystick(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EasyJoystick obj = (EasyJoystick)o;
			// Boolean write of DynamicJoystick.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.DynamicJoystick = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index DynamicJoystick on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_JoyAnchor(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EasyJoystick obj = (EasyJoystick)o;
			// JoystickAnchor is cast from a number, so as with the other enum setters Lua passes
			// the enum's underlying integer.
			EasyJoystick.JoystickAnchor arg0 = (EasyJoystick.JoystickAnchor)LuaDLL.luaL_checknumber(L, 2);
			obj.JoyAnchor = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index JoyAnchor on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_JoystickPositionOffset(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EasyJoystick obj = (EasyJoystick)o;
			// The new offset replaces JoystickPositionOffset as a whole Vector2.
			Vector2 arg0 = ToLua.ToVector2(L, 2);
			obj.JoystickPositionOffset = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index JoystickPositionOffset on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_ZoneRadius(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EasyJoystick obj = (EasyJoystick)o;
			// Narrowed to float; zero and negative values are passed through without a check here.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.ZoneRadius = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index ZoneRadius on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_TouchSize(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EasyJoystick obj = (EasyJoystick)o;
			// TouchSize is narrowed to float with no range check in this setter.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.TouchSize = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index TouchSize on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_RestrictArea(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EasyJoystick obj = (EasyJoystick)o;
			// Boolean write of RestrictArea.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.RestrictArea = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index RestrictArea on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Interaction(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EasyJoystick obj = (EasyJoystick)o;
			// InteractionType is set by number, truncated by the cast.
			EasyJoystick.InteractionType arg0 = (EasyJoystick.InteractionType)LuaDLL.luaL_checknumber(L, 2);
			obj.Interaction = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Interaction on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_XAxisTransform(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EasyJoystick obj = (EasyJoystick)o;
			// Only a Transform userdata passes the check; passing the GameObject that owns the
			// Transform fails.
			Transform arg0 = (Transform)ToLua.CheckObject<Transform>(L, 2);
			obj.XAxisTransform = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index XAxisTransform on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_XTI(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EasyJoystick obj = (EasyJoystick)o;
			// PropertiesInfluenced is set by number for the X side.
			EasyJoystick.PropertiesInfluenced arg0 = (EasyJoystick.PropertiesInfluenced)LuaDLL.luaL_checknumber(L, 2);
			obj.XTI = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index XTI on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_ThresholdX(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EasyJoystick obj = (EasyJoystick)o;
			// Float narrowing for ThresholdX.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.ThresholdX = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index ThresholdX on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_StabSpeedX(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EasyJoystick obj = (EasyJoystick)o;
			// Float narrowing for StabSpeedX.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.StabSpeedX = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index StabSpeedX on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_YAxisTransform(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EasyJoystick obj = (EasyJoystick)o;
			// The Y-axis Transform is checked and assigned like XAxisTransform.
			Transform arg0 = (Transform)ToLua.CheckObject<Transform>(L, 2);
			obj.YAxisTransform = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index YAxisTransform on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_YTI(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EasyJoystick obj = (EasyJoystick)o;
			// PropertiesInfluenced is set by number for the Y side.
			EasyJoystick.PropertiesInfluenced arg0 = (EasyJoystick.PropertiesInfluenced)LuaDLL.luaL_checknumber(L, 2);
			obj.YTI = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index YTI on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_ThresholdY(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EasyJoystick obj = (EasyJoystick)o;
			// Float narrowing for ThresholdY.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.ThresholdY = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index ThresholdY on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_StabSpeedY(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EasyJoystick obj = (EasyJoystick)o;
			// Float narrowing for StabSpeedY.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.StabSpeedY = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index StabSpeedY on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Smoothing(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EasyJoystick obj = (EasyJoystick)o;
			// Writes the capitalised Smoothing member, separate from set_smoothing.
			Vector2 arg0 = ToLua.ToVector2(L, 2);
			obj.Smoothing = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Smoothing on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Inertia(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EasyJoystick obj = (EasyJoystick)o;
			// Writes the capitalised Inertia member, separate from set_inertia.
			Vector2 arg0 = ToLua.ToVector2(L, 2);
			obj.Inertia = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Inertia on a nil value");
		}
	}

	/// <summary>
	/// Event setters carry out joy.On_JoystickMoveStart = joy.On_JoystickMoveStart + f (or - f).
	/// The right-hand side is the getter's EventObject after Lua applied + or -, and it carries an
	/// op and a delegate. The receiver at index 1 is never read, because the event is static on
	/// EasyJoystick and a subscription is not tied to the joystick Lua indexed.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_On_JoystickMoveStart(IntPtr L)
	{
		try
		{
			EventObject obj = null;

			// A plain function or nil assigned directly is not userdata, so it fails here with the
			// explanatory error.
			if (LuaDLL.lua_isuserdata(L, 2) != 0)
			{
				// Userdata that is not an EventObject makes this cast throw, and the catch reports
				// that.
				obj = (EventObject)ToLua.ToObject(L, 2);
			}
			else
			{
				return LuaDLL.luaL_throw(L, "The event 'EasyJoystick.On_JoystickMoveStart' can only appear on the left hand side of += or -= when used outside of the type 'EasyJoystick'");
			}

			// Add subscribes and Sub unsubscribes. Any other op value falls through both branches,
			// and the call returns 0 without changing anything.
			if (obj.op == EventOp.Add)
			{
				// obj.func is cast straight to the handler type, so the + or - must have produced
				// a JoystickMoveStartHandler; a delegate of another type throws
				// InvalidCastException.
				EasyJoystick.JoystickMoveStartHandler ev = (EasyJoystick.JoystickMoveStartHandler)(obj.func);
				EasyJoystick.On_JoystickMoveStart += ev;
			}
			else if (obj.op == EventOp.Sub)
			{
				EasyJoystick.JoystickMoveStartHandler ev = (EasyJoystick.JoystickMoveStartHandler)(obj.func);
				// C# -= removes the last matching entry from the invocation list and leaves the
				// list unchanged if the delegate was never added.
				EasyJoystick.On_JoystickMoveStart -= ev;
			}

			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Same dispatch for On_JoystickMove; the handler type in both casts must match the type the
	/// getter's EventObject was given.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_On_JoystickMove(IntPtr L)
	{
		try
		{
			EventObject obj = null;

			if (LuaDLL.lua_isuserdata(L, 2) != 0)
			{
				obj = (EventObject)ToLua.ToObject(L, 2);
			}
			else
			{
				return LuaDLL.luaL_throw(L, "The event 'EasyJoystick.On_JoystickMove' can only appear on the left hand side of += or -= when used outside of the type 'EasyJoystick'");
			}

			if (obj.op == EventOp.Add)
			{
				EasyJoystick.JoystickMoveHandler ev = (EasyJoystick.JoystickMoveHandler)(obj.func);
				EasyJoystick.On_JoystickMove += ev;
			}
			else if (obj.op == EventOp.Sub)
			{
				EasyJoystick.JoystickMoveHandler ev = (EasyJoystick.JoystickMoveHandler)(obj.func);
				EasyJoystick.On_JoystickMove -= ev;
			}

			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Same add/remove dispatch for On_JoystickMoveEnd. Subscribing the same delegate twice adds it
	/// twice, because += does not deduplicate.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_On_JoystickMoveEnd(IntPtr L)
	{
		try
		{
			EventObject obj = null;

			if (LuaDLL.lua_isuserdata(L, 2) != 0)
			{
				obj = (EventObject)ToLua.ToObject(L, 2);
			}
			else
			{
				return LuaDLL.luaL_throw(L, "The event 'EasyJoystick.On_JoystickMoveEnd' can only appear on the left hand side of += or -= when used outside of the type 'EasyJoystick'");
			}

			if (obj.op == EventOp.Add)
			{
				EasyJoystick.JoystickMoveEndHandler ev = (EasyJoystick.JoystickMoveEndHandler)(obj.func);
				EasyJoystick.On_JoystickMoveEnd += ev;
			}
			else if (obj.op == EventOp.Sub)
			{
				EasyJoystick.JoystickMoveEndHandler ev = (EasyJoystick.JoystickMoveEndHandler)(obj.func);
				EasyJoystick.On_JoystickMoveEnd -= ev;
			}

			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Touch-start variant; like the others, it changes a static event, so one subscription from
	/// Lua applies at class level.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_On_JoystickTouchStart(IntPtr L)
	{
		try
		{
			EventObject obj = null;

			if (LuaDLL.lua_isuserdata(L, 2) != 0)
			{
				obj = (EventObject)ToLua.ToObject(L, 2);
			}
			else
			{
				return LuaDLL.luaL_throw(L, "The event 'EasyJoystick.On_JoystickTouchStart' can only appear on the left hand side of += or -= when used outside of the type 'EasyJoystick'");
			}

			if (obj.op == EventOp.Add)
			{
				EasyJoystick.JoystickTouchStartHandler ev = (EasyJoystick.JoystickTouchStartHandler)(obj.func);
				EasyJoystick.On_JoystickTouchStart += ev;
			}
			else if (obj.op == EventOp.Sub)
			{
				EasyJoystick.JoystickTouchStartHandler ev = (EasyJoystick.JoystickTouchStartHandler)(obj.func);
				EasyJoystick.On_JoystickTouchStart -= ev;
			}

			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Tap variant. The error text quotes the full event name, so a misused assignment is
	/// identifiable from the message alone.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_On_JoystickTap(IntPtr L)
	{
		try
		{
			EventObject obj = null;

			if (LuaDLL.lua_isuserdata(L, 2) != 0)
			{
				obj = (EventObject)ToLua.ToObject(L, 2);
			}
			else
			{
				return LuaDLL.luaL_throw(L, "The event 'EasyJoystick.On_JoystickTap' can only appear on the left hand side of += or -= when used outside of the type 'EasyJoystick'");
			}

			if (obj.op == EventOp.Add)
			{
				EasyJoystick.JoystickTapHandler ev = (EasyJoystick.JoystickTapHandler)(obj.func);
				EasyJoystick.On_JoystickTap += ev;
			}
			else if (obj.op == EventOp.Sub)
			{
				EasyJoystick.JoystickTapHandler ev = (EasyJoystick.JoystickTapHandler)(obj.func);
				EasyJoystick.On_JoystickTap -= ev;
			}

			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Double-tap variant, with the same EventOp check and handler-type cast.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_On_JoystickDoubleTap(IntPtr L)
	{
		try
		{
			EventObject obj = null;

			if (LuaDLL.lua_isuserdata(L, 2) != 0)
			{
				obj = (EventObject)ToLua.ToObject(L, 2);
			}
			else
			{
				return LuaDLL.luaL_throw(L, "The event 'EasyJoystick.On_JoystickDoubleTap' can only appear on the left hand side of += or -= when used outside of the type 'EasyJoystick'");
			}

			if (obj.op == EventOp.Add)
			{
				EasyJoystick.JoystickDoubleTapHandler ev = (EasyJoystick.JoystickDoubleTapHandler)(obj.func);
				EasyJoystick.On_JoystickDoubleTap += ev;
			}
			else if (obj.op == EventOp.Sub)
			{
				EasyJoystick.JoystickDoubleTapHandler ev = (EasyJoystick.JoystickDoubleTapHandler)(obj.func);
				EasyJoystick.On_JoystickDoubleTap -= ev;
			}

			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Touch-up variant, the last of the event setters.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_On_JoystickTouchUp(IntPtr L)
	{
		try
		{
			EventObject obj = null;

			if (LuaDLL.lua_isuserdata(L, 2) != 0)
			{
				obj = (EventObject)ToLua.ToObject(L, 2);
			}
			else
			{
				return LuaDLL.luaL_throw(L, "The event 'EasyJoystick.On_JoystickTouchUp' can only appear on the left hand side of += or -= when used outside of the type 'EasyJoystick'");
			}

			if (obj.op == EventOp.Add)
			{
				EasyJoystick.JoystickTouchUpHandler ev = (EasyJoystick.JoystickTouchUpHandler)(obj.func);
				EasyJoystick.On_JoystickTouchUp += ev;
			}
			else if (obj.op == EventOp.Sub)
			{
				EasyJoystick.JoystickTouchUpHandler ev = (EasyJoystick.JoystickTouchUpHandler)(obj.func);
				EasyJoystick.On_JoystickTouchUp -= ev;
			}

			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Delegate factory reached from Lua as JoystickLoadTexture(f) or JoystickLoadTexture(f, self).
	/// Exactly one argument wraps f alone. Two or more require a table at index 2, which
	/// DelegateTraits binds as self, and any later arguments are ignored.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int EasyJoystick_JoystickLoadTexture(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);
			// The function check runs before the count test, so a call with no arguments, or with
			// a non-function first, raises a Lua error.
			LuaFunction func = ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				Delegate d = DelegateTraits<EasyJoystick.JoystickLoadTexture>.Create(func);
				ToLua.Push(L, d);
			}
			else
			{
				// The second argument is checked as a table before the bound delegate is built.
				LuaTable obj = ToLua.CheckLuaTable(L, 2);
				Delegate d = DelegateTraits<EasyJoystick.JoystickLoadTexture>.Create(func, obj);
				ToLua.Push(L, d);
			}

			// Each branch pushes exactly one delegate, so one result is returned.
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Same factory shape for JoystickTouchUpHandler. The delegate it returns has the type the
	/// touch-up event setter casts to.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int EasyJoystick_JoystickTouchUpHandler(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);
			LuaFunction func = ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				Delegate d = DelegateTraits<EasyJoystick.JoystickTouchUpHandler>.Create(func);
				ToLua.Push(L, d);
			}
			else
			{
				LuaTable obj = ToLua.CheckLuaTable(L, 2);
				Delegate d = DelegateTraits<EasyJoystick.JoystickTouchUpHandler>.Create(func, obj);
				ToLua.Push(L, d);
			}

			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Factory for JoystickDoubleTapHandler; the count decides whether a self table is bound.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int EasyJoystick_JoystickDoubleTapHandler(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);
			LuaFunction func = ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				Delegate d = DelegateTraits<EasyJoystick.JoystickDoubleTapHandler>.Create(func);
				ToLua.Push(L, d);
			}
			else
			{
				LuaTable obj = ToLua.CheckLuaTable(L, 2);
				Delegate d = DelegateTraits<EasyJoystick.JoystickDoubleTapHandler>.Create(func, obj);
				ToLua.Push(L, d);
			}

			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Factory for JoystickTapHandler, with the same one-argument or two-argument split.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int EasyJoystick_JoystickTapHandler(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);
			LuaFunction func = ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				Delegate d = DelegateTraits<EasyJoystick.JoystickTapHandler>.Create(func);
				ToLua.Push(L, d);
			}
			else
			{
				LuaTable obj = ToLua.CheckLuaTable(L, 2);
				Delegate d = DelegateTraits<EasyJoystick.JoystickTapHandler>.Create(func, obj);
				ToLua.Push(L, d);
			}

			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Factory for JoystickTouchStartHandler.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int EasyJoystick_JoystickTouchStartHandler(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);
			LuaFunction func = ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				Delegate d = DelegateTraits<EasyJoystick.JoystickTouchStartHandler>.Create(func);
				ToLua.Push(L, d);
			}
			else
			{
				LuaTable obj = ToLua.CheckLuaTable(L, 2);
				Delegate d = DelegateTraits<EasyJoystick.JoystickTouchStartHandler>.Create(func, obj);
				ToLua.Push(L, d);
			}

			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Factory for JoystickMoveEndHandler.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int EasyJoystick_JoystickMoveEndHandler(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);
			LuaFunction func = ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				Delegate d = DelegateTraits<EasyJoystick.JoystickMoveEndHandler>.Create(func);
				ToLua.Push(L, d);
			}
			else
			{
				LuaTable obj = ToLua.CheckLuaTable(L, 2);
				Delegate d = DelegateTraits<EasyJoystick.JoystickMoveEndHandler>.Create(func, obj);
				ToLua.Push(L, d);
			}

			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Factory for JoystickMoveHandler; for example, JoystickMoveHandler(f, self) yields a delegate
	/// bound to that table.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int EasyJoystick_JoystickMoveHandler(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);
			LuaFunction func = ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				Delegate d = DelegateTraits<EasyJoystick.JoystickMoveHandler>.Create(func);
				ToLua.Push(L, d);
			}
			else
			{
				LuaTable obj = ToLua.CheckLuaTable(L, 2);
				Delegate d = DelegateTraits<EasyJoystick.JoystickMoveHandler>.Create(func, obj);
				ToLua.Push(L, d);
			}

			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Factory for JoystickMoveStartHandler, the last of the delegate factories.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int EasyJoystick_JoystickMoveStartHandler(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);
			LuaFunction func = ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				Delegate d = DelegateTraits<EasyJoystick.JoystickMoveStartHandler>.Create(func);
				ToLua.Push(L, d);
			}
			else
			{
				LuaTable obj = ToLua.CheckLuaTable(L, 2);
				Delegate d = DelegateTraits<EasyJoystick.JoystickMoveStartHandler>.Create(func, obj);
				ToLua.Push(L, d);
			}

			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
